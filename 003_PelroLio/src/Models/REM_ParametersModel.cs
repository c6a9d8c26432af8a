/*
 * Holds application parameters filled by Newtonsoft.Json, with each raw value mapped from its
 * JsonProperty key and kept as a string, nullable number, list or dictionary. Read-only properties
 * then turn those raw values into typed answers. Most switches arrive as strings and count as
 * enabled only when the text is exactly "1"; null, blank or any other text reads as false.
 * Enum-valued settings are parsed with a ToEnum extension, and a missing value and an unparsable
 * value can give different results. One switch is three-valued, so an absent flag stays
 * distinguishable from an explicit "0".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelroLio.Models
{
    /// <summary>
    /// JsonIgnore on the computed flags below keeps them out of serialized output, so only the raw
    /// string fields round-trip through JSON.
    /// </summary>
    public class REM_ParametersModel : BaseModelData
    {
        [JsonProperty("appsettings")]
        public String AppSettings { get; set; }

        /// <summary>
        /// The JSON key is "event" even though the property is named DeliveryStates; payloads must
        /// use the key, not the C# name.
        /// </summary>
        [JsonProperty("event")]
        public List<REM_IDInfoModel> DeliveryStates { get; set; }

        /// <summary>
        /// Raw text; MandatoryEventWorkflow reads it and treats only an exact "1" as true.
        /// </summary>
        [JsonProperty("mandatoryEventWorkflow")]
        public String MandatoryEventWorkflowFlag { get; set; }

        [JsonProperty("payment")]
        public List<REM_IDPaymentModel> Payments { get; set; }

        [JsonProperty("iOSGoogleKey")]
        public String IOSGoogleKey { get; set; }



        [JsonProperty("AndroidGoogleKey")]
        public String AndroidGoogleKey { get; set; }


        /// <summary>
        /// Nullable, so an absent or null key stays null instead of 0 and callers can tell unset
        /// from zero; Tracking and the GPS and distance-filter numbers below behave the same way.
        /// </summary>
        [JsonProperty("AutoRetry")]
        public int? AutoRetry { get; set; }


        [JsonProperty("tracking")]
        public int? Tracking { get; set; }


        [JsonProperty("deleteResult")]
        public String DeleteResult { get; set; }


        [JsonProperty("scanIntentAction")]
        public String ScanIntentAction { get; set; }


        [JsonProperty("scanIntentDataString")]
        public String ScanIntentDataString { get; set; }


        [JsonProperty("GPSAccuracy")]
        public int? GPSAccuracy { get; set; }


        [JsonProperty("GPSTimeout")]
        public int? GPSTimeout { get; set; }


        [JsonProperty("trackingDistanceFilter")]
        public int? TrackingDistanceFilter { get; set; }

        [JsonProperty("FTPServer")]
        public String FTPServer { get; set; }

        /// <summary>
        /// Kept as a string, so any numeric use needs parsing by the caller; a missing value is not
        /// defaulted here.
        /// </summary>
        [JsonProperty("FTPPort")]
        public String FTPPort { get; set; }

        [JsonProperty("FTPuser")]
        public String FTPuser { get; set; }

        [JsonProperty("FTPPassword")]
        public String FTPPassword { get; set; }

        [JsonProperty("FTPPath")]
        public String FTPPath { get; set; }

        /// <summary>
        /// Raw text behind ImageQuality; nothing checks it when it is assigned.
        /// </summary>
        [JsonProperty("imageQuality")]
        public String ImageQualityStr { get; set; }

        public EN_IMAGE_QUALITY ImageQuality
        {
            get {
                // Null, empty or whitespace text returns med directly, and other text goes to
                // ToEnum with med as its fallback argument; for example "  " yields med without
                // any parsing.
                if (String.IsNullOrWhiteSpace(ImageQualityStr))
                    return EN_IMAGE_QUALITY.med;
                else
                    return ImageQualityStr.ToEnum<EN_IMAGE_QUALITY>(EN_IMAGE_QUALITY.med);
            }
        }

        /// <summary>
        /// Has no Flag suffix, but MissionListEnabled still reads it as a "1" switch.
        /// </summary>
        [JsonProperty("missionList")]
        public string MissionList { get; set; }

        [JsonProperty("infoUrl")]
        public string InfoUrl { get; set; }

        [JsonProperty("privacyURL")]
        public string PrivacyURL { get; set; }

        [JsonProperty("privacyURLs")]
        public Dictionary<String, String> PrivacyURLs { get; set; }

        [JsonProperty("mediaSendingURL")]
        public string MediaSendingUrl { get; set; }

        /// <summary>
        /// Raw text behind MediaSendingTYPE.
        /// </summary>
        [JsonProperty("mediaSendingType")]
        public string MediaSendingType { get; set; }

        [JsonProperty("mediaGettingURL")]
        public string MediaGettingUrl { get; set; }

        [JsonProperty("backupEndpoint")]
        public string BackupEndPoint { get; set; }

        [JsonProperty("apiEndpoint")]
        public string ApiEndPoint { get; set; }

        /// <summary>
        /// The key "stopCheckDisabled" fills DeliveryCheckDisabledFlag, so the JSON name and the C#
        /// name differ.
        /// </summary>
        [JsonProperty("stopCheckDisabled")]
        public String DeliveryCheckDisabledFlag { get; set; }

        [JsonProperty("attach")]
        public Dictionary<String, String> Attachments { get; set; }

        [JsonProperty("stopAttachDisabled")]
        public Dictionary<String, String> StopAttachmentsDisabled { get; set; }

        [JsonProperty("chat")]
        public String ChatFlag { get; set; }

        [JsonProperty("dynamsoftToken")]
        public String DynamsoftToken { get; set; }

        [JsonProperty("destinationAddressListHidden")]
        public String AddressListHiddenFlag { get; set; }

        [JsonProperty("geofencingEnabled")]
        public String GeofencingEnabledFlag { get; set; }

        [JsonProperty("accountUrl")]
        public String AccountUrl { get; set; }

        /// <summary>
        /// Each entry is a REM_WorksheetTag, whose Visibility and Required properties decode that
        /// tag's own raw values.
        /// </summary>
        [JsonProperty("checklist")]
        public List<REM_WorksheetTag> Checklist { get; set; }

        [JsonProperty("noCheckList")]
        public String NoCheckListFlag { get; set; }

        [JsonProperty("notLogMediaSendingError")]
        public String NotLogMediaSendingErrorFlag { get; set; }

        [JsonProperty("logMediaSendingSuccess")]
        public String LogMediaSendingOkFlag { get; set; }

        [JsonProperty("easyToolsEnabled")]
        public String EasyToolsEnabledFlag { get; set; }

        [JsonProperty("reorderDeliveriesEnabled")]
        public String ReorderDeliveriesEnabledFlag { get; set; }

        [JsonProperty("checklistDisabled")]
        public String ChecklistDisabledFlag { get; set; }

        [JsonProperty("checkMenuEnabled")]
        public String CheckMenuEnabledFlag { get; set; }

        [JsonProperty("bottomHomeChartsDisabled")]
        public String BottomHomeChartsDisabledFlag { get; set; }

        /// <summary>
        /// A string, not a number, and no property here parses it, so callers must convert it
        /// themselves.
        /// </summary>
        [JsonProperty("audioRecordingSecLimit")]
        public String AudioRecordingSecLimit { get; set; }

        /// <summary>
        /// Filled from the key "stopBottomBarAttachOrder"; entries keep the order of the JSON
        /// array.
        /// </summary>
        [JsonProperty("stopBottomBarAttachOrder")]
        public List<String> DeliveryAttachOrder { get; set; }

        [JsonProperty("docBottomBarAttachOrder")]
        public List<String> DeliveryDetailAttachOrder { get; set; }

        [JsonProperty("disablePdfCompression")]
        public String DisablePdfCompressionFlag { get; set; }

        [JsonProperty("homeAlarmsDisabled")]
        public String HomeAlarmsDisabledFlag { get; set; }

        [JsonProperty("homeMapDisabled")]
        public String HomeMapDisabledFlag { get; set; }

        [JsonProperty("qrFilterEnabled")]
        public String QRFilterEnabledFlag { get; set; }

        [JsonProperty("silentTrackingEnabled")]
        public String SilentTrackingEnabledFlag { get; set; }

        [JsonProperty("chatAttachmentsEnabled")]
        public String ChatAttachmentsEnabledFlag { get; set; }

        [JsonProperty("cacheMediaFromServerEnabled")]
        public String CacheMediaFromServerEnabledFlag { get; set; }

        [JsonProperty("downloadManagerEnabled")]
        public String DownloadManagerEnabledFlag { get; set; }

        [JsonProperty("directionService")]
        public REM_DirectionService DirectionService { get; set; }

        [JsonProperty("navigators")]
        public List<REM_NavigatorConfigModel> Navigators { get; set; }




        /// <summary>
        /// Every Boolean flag below follows this pattern. The whitespace check runs first, so
        /// Equals is never called on null, and only the exact string "1" is true: "1" gives true,
        /// while "0", null, "", " 1" and "true" all give false.
        /// </summary>
        [JsonIgnore]
        public Boolean MandatoryEventWorkflow { get { return !String.IsNullOrWhiteSpace(MandatoryEventWorkflowFlag) && MandatoryEventWorkflowFlag.Equals("1"); } }



        [JsonIgnore]
        public Boolean MissionListEnabled { get { return !String.IsNullOrWhiteSpace(MissionList) && MissionList.Equals("1"); } }

        [JsonIgnore]
        public Boolean DeleteResultEnabled { get { return !String.IsNullOrWhiteSpace(DeleteResult) && DeleteResult.Equals("1"); } }

        [JsonIgnore]
        public EN_SENDING_MEDIA_TYPE MediaSendingTYPE {
            get {
                // Empty or missing text yields base64, but non-empty text is passed to ToEnum with
                // NULL as its fallback argument, so "" and unmatched text such as "xyz" can give
                // different results.
                if (String.IsNullOrWhiteSpace(MediaSendingType))
                    return EN_SENDING_MEDIA_TYPE.base64;
                else
                    return MediaSendingType.ToEnum<EN_SENDING_MEDIA_TYPE>(EN_SENDING_MEDIA_TYPE.NULL);
            }
        }

        [JsonIgnore]
        public Boolean ChatEnabled { get { return !String.IsNullOrWhiteSpace(ChatFlag) && ChatFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean DeliveryCheckDisabled { get { return !String.IsNullOrWhiteSpace(DeliveryCheckDisabledFlag) && DeliveryCheckDisabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean AddressListHidden { get { return !String.IsNullOrWhiteSpace(AddressListHiddenFlag) && AddressListHiddenFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean EasyToolsEnabled { get { return !String.IsNullOrWhiteSpace(EasyToolsEnabledFlag) && EasyToolsEnabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean ReorderDeliveriesEnabled { get { return !String.IsNullOrWhiteSpace(ReorderDeliveriesEnabledFlag) && ReorderDeliveriesEnabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean ChecklistDisabled { get { return !String.IsNullOrWhiteSpace(ChecklistDisabledFlag) && ChecklistDisabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean BottomHomeChartsDisabled { get { return !String.IsNullOrWhiteSpace(BottomHomeChartsDisabledFlag) && BottomHomeChartsDisabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean NotLogMediaSendingError { get { return !String.IsNullOrWhiteSpace(NotLogMediaSendingErrorFlag) && NotLogMediaSendingErrorFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean LogMediaSendingOk { get { return !String.IsNullOrWhiteSpace(LogMediaSendingOkFlag) && LogMediaSendingOkFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean NoCheckList { get { return !String.IsNullOrWhiteSpace(NoCheckListFlag) && NoCheckListFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean DisablePdfCompression { get { return !String.IsNullOrWhiteSpace(DisablePdfCompressionFlag) && DisablePdfCompressionFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean HomeAlarmsDisabled { get { return !String.IsNullOrWhiteSpace(HomeAlarmsDisabledFlag) && HomeAlarmsDisabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean HomeMapDisabled { get { return !String.IsNullOrWhiteSpace(HomeMapDisabledFlag) && HomeMapDisabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean QRFilterEnabled { get { return !String.IsNullOrWhiteSpace(QRFilterEnabledFlag) && QRFilterEnabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean ChatAttachmentsEnabled { get { return !String.IsNullOrWhiteSpace(ChatAttachmentsEnabledFlag) && ChatAttachmentsEnabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean CacheMediaFromServerEnabled { get { return !String.IsNullOrWhiteSpace(CacheMediaFromServerEnabledFlag) && CacheMediaFromServerEnabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean DownloadManagerEnabled { get { return !String.IsNullOrWhiteSpace(DownloadManagerEnabledFlag) && DownloadManagerEnabledFlag.Equals("1"); } }

        [JsonIgnore]
        public Boolean CheckMenuEnabled { get { return !String.IsNullOrWhiteSpace(CheckMenuEnabledFlag) && CheckMenuEnabledFlag.Equals("1"); } }

        /// <summary>
        /// Three-valued, unlike the other switches: null means unset, so callers can apply their
        /// own default.
        /// </summary>
        [JsonIgnore]
        public Boolean? SilentTrackingEnabled {
            get {
                // Trace: null gives null, "1" gives true and "0" gives false; anything else,
                // including "" or " 1", gives null rather than false.
                if (SilentTrackingEnabledFlag == null)
                    return null;
                else if (SilentTrackingEnabledFlag.Equals("1"))
                    return true;
                else if (SilentTrackingEnabledFlag.Equals("0"))
                    return false;
                else
                    return null;
            }
        }
    }
}
