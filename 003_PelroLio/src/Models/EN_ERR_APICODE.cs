/*
 * Enumerates API error codes, with NULL as the zero default.
 */
namespace PelroLio.Models
{
    public enum EN_ERR_APICODE
    {
        NULL,
        ET001
    }
}
