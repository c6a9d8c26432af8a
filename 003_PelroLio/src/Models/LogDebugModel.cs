/*
 * Builds the putDebug request and the debug entries it carries. Each entry records the local date
 * and time and their UTC equivalent, the user and device ids, an event code and a description.
 */
using Newtonsoft.Json;
using System;

namespace PelroLio.Models {
    public class DebugsModelRequest : BaseActionModelRequest {
        [JsonProperty("data")]
        public object Data { get; set; }

        public DebugsModelRequest(SysInfoModel info, System.Collections.Generic.List<DebugInfo> debugs) : base(info) {
            ACTION_REQ_CODE = EN_REQ_ACTION.putDebug;
            // The anonymous object nests the list, so the JSON reads data.debug as an array.
            Data = new { debug = debugs };
        }
    }
    public class DebugInfo{
        [JsonProperty("date")]
        public String Date { get; set; }
        [JsonProperty("time")]
        public String Time { get; set; }
        [JsonProperty("utcTimeStamp")]
        public String UtcDateTime { get; set; }
        [JsonProperty("IDUser")]
        public String IDUser { get; set; }
        [JsonProperty("fbDeviceID")]
        public String FBDeviceID { get; set; }
        [JsonProperty("IDEvent")]
        public String Code { get; set; }
        [JsonProperty("description")]
        public String Description { get; set; }
        /// <summary>
        /// Gives one line of the form [Date Time] Code Description; blank parts leave extra spaces.
        /// </summary>
        public String ToString(){
            return "[" + Date + " " + Time + "] " + Code + " " + Description;
        }
        public DebugInfo(){     
        }
        /// <summary>
        /// Date and Time come from dateTimeLog as given. UtcDateTime goes through ToUniversalTime,
        /// which treats an Unspecified kind as local and leaves a Utc value unchanged.
        /// </summary>
        public DebugInfo(String code, DateTime dateTimeLog, String description, String idUser, String fbDeviceID){
            Code = code;
            Description = description;
            UtcDateTime = dateTimeLog.ToUniversalTime().ToString("yyyyMMddHHmmss");
            Date = dateTimeLog.ToString("yyyyMMdd");
            Time = dateTimeLog.ToString("HHmmss");
            IDUser = idUser;
            FBDeviceID = fbDeviceID;
        }
    }
}
