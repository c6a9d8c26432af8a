/*
 * System commands the app recognizes, from reset and logout to tracking and debug toggles; NULL is
 * the default.
 */
namespace PelroLio.Server
{
    public enum EN_SYS_COMMANDS
    {
        NULL,
        APPRESET,
        LOGOUT,
        CLEANMISSIONDATA,
        RENEWTOKEN,
        STARTSILENTTRACKING,
        STOPSILENTTRACKING,
        STARTDEBUG,
        STOPDEBUG,
        GETPOSITION,
        SENDMEDIA,
        GETCHECKLOG
    }
}
