/*
 * Single-letter visibility codes, with NULL as the zero default value.
 */
namespace PelroLio.Models
{
    public enum EN_VISIBILITY
    {
        NULL,
        I,
        F,
        C,
        S,
        P,
        A
    }
}
