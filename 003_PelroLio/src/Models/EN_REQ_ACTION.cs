/*
 * Names every server action a request can report through IBaseActionModelRequest.ACTION_REQ_CODE;
 * NONE is the zero default, and the requests shown here set getTranslations and getVersion.
 */
namespace PelroLio.Models
{
    public enum EN_REQ_ACTION
    {
        NONE ,
        test ,
        auth,
        getMission,
        getParameters,
        putEvents,
        getParametersNew,
        resetEvents,
        getTranslations,
        getMissionList,
        getDistanceMatrix,
        getVersion,
        putMedia,
        putPosition,
        putLog,
        getMedia,
        getMessages,
        putMessages,
        putMessagesStatus,
        putCheckLists,
        getETA,
        putOrder,
        getEndpoint,
        putDebug
    }
}
