/*
 * Message read state; NULL comes last, so the default value is TOREAD.
 */
namespace PelroLio.Models
{
    public enum EN_MESSAGE_STATE
    {
        TOREAD,
        READ,
        NULL
    }
}
