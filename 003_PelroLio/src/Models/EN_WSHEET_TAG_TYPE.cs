/*
 * Field types for worksheet tags, from TEXT and NUMERIC inputs to SIGN, PHOTO and VIDEO captures;
 * NULL is the default.
 */
namespace PelroLio.Models
{
    public enum EN_WSHEET_TAG_TYPE
    {
        NULL,
        TEXT,
        NUMERIC,
        NOTE,
        DATE,
        YESNO,
        CHECKBOX,
        SEL,
        MULTISEL,
        SIGN,
        PHOTO,
        VIDEO,
        INFO,
        LINK,
        KMSTART,
        KMEND,
        VEHICLEID,
        TOWID,
        TEMP,
        CONTAINER
    }
}
