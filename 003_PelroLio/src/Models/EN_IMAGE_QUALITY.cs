/*
 * Lists image quality levels; NONE is the zero default value.
 */
namespace PelroLio.Models
{
    public enum EN_IMAGE_QUALITY
    {
        NONE,
        low,
        med,
        high,
        ori
    }
}
