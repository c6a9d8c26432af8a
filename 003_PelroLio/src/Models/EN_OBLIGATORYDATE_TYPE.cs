/*
 * How an obligatory date applies: AT, WITHIN or AFTER; NULL default.
 */
namespace PelroLio.Models
{
    public enum EN_OBLIGATORYDATE_TYPE
    {
        NULL,
        AT,
        WITHIN,
        AFTER
    }
}
