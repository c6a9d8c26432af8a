/*
 * Upload state of a media item; NULL is the zero default.
 */
namespace PelroLio.Models
{
    public enum EN_MEDIA_SENDING_STATE
    {
        NULL,
        TOSEND,
        SENT,
        SUSPENDED
    }
}
