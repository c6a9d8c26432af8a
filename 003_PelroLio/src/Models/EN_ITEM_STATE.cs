/*
 * Item check state: NULL by default, otherwise CHECKED or MISSED.
 */
namespace PelroLio.Models
{
    public enum EN_ITEM_STATE
    {
        NULL,
        CHECKED,
        MISSED
    }
}
