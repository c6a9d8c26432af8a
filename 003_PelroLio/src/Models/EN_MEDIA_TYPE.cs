/*
 * Short codes for kinds of media; NONE is the zero default.
 */
namespace PelroLio.Models
{
    public enum EN_MEDIA_TYPE
    {
        NONE,
        pic,
        doc,
        sig,
        not,
        aud,
        cas,
        lab
    }
}
