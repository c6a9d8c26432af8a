/*
 * Encoding used to send media: base64 or multipart, NULL by default.
 */
namespace PelroLio.Models
{
    public enum EN_SENDING_MEDIA_TYPE
    {
        NULL,
        base64,
        multipart
    }
}
