/*
 * Defines the JSON envelope that every action request and response shares. A request subclass
 * calls the SysInfoModel constructor to copy session and device fields, then sets ACTION_REQ_CODE,
 * which is written out as the action string. A response carries date, time and message, plus a
 * data block whose error code is read back as an EN_ERR_APICODE value.
 */
using System;
using System.Collections.Generic;
using PelroLio.Error;
using Newtonsoft.Json;

namespace PelroLio.Models {
    public class BaseActionModelRequest {
        /// <summary>
        /// Serialized in place of ACTION_REQ_CODE, which JSON ignores. The value is the enum
        /// member's name as ToString gives it, so renaming a member changes the text sent.
        /// </summary>
        [JsonProperty("action")]
        public string Action { get { return ACTION_REQ_CODE.ToString(); } }
        [JsonIgnore]
        public EN_REQ_ACTION ACTION_REQ_CODE { get; set; }
        [JsonProperty("token")]
        public string Token { get; set; }
        [JsonProperty("idtrackuser")]
        public string IDUser { get; set; }
        [JsonProperty("iddb")]
        public string IDDb { get; set; }
        [JsonProperty("tokenExpiry")]
        public string TokenExpiry { get; set; }
        [JsonProperty("appVersion")]
        public string AppVersion { get; set; }
        [JsonProperty("appBuild")]
        public string AppBuild { get; set; }
        [JsonProperty("platform")]
        public string Platform { get; set; }
        [JsonProperty("fbDeviceID")]
        public string FBDeviceID { get; set; }
        [JsonProperty("fbDeviceID_nr")]
        public string FBDeviceID_NR { get; set; }
        [JsonProperty("deviceID")]
        public string ACDeviceID { get; set; }
        [JsonProperty("deviceModel")]
        public string DeviceModel { get; set; }
        [JsonProperty("language")]
        public string Language { get; set; }
        [JsonProperty("utcOffset")]
        public string UtcOffset { get; set; }
        [JsonProperty("utcDateTime")]
        public string UtcDateTime { get; set; }
        [JsonProperty("usrSettings")]
        public Dictionary<string, string> UserSettings { get; set; }

        public BaseActionModelRequest() {
        }

        /// <summary>
        /// With a null inf every copied field stays null and only UserSettings is set. userSettings
        /// defaults to null, so a caller that leaves it out sends a null usrSettings.
        /// </summary>
        public BaseActionModelRequest(SysInfoModel inf, Dictionary<string, string> userSettings = null) {
            if (inf != null) {
                Token = inf.Token;
                IDUser = inf.IdUser;
                IDDb = inf.IdDb;
                TokenExpiry = inf.TokenExpiry;
                AppVersion = inf.AppVersion;
                AppBuild = inf.AppBuid;
                Platform = inf.Platform;
                FBDeviceID = inf.FBDeviceID;
                FBDeviceID_NR = inf.FBDeviceID_NR;
                ACDeviceID = inf.ACDeviceID;
                DeviceModel = inf.DeviceModel;
                Language = inf.Language;
                UtcOffset = inf.UtcOffset;
                UtcDateTime = inf.UtcDateTime;
            }
            UserSettings = userSettings;
        }
    }

    public class BaseActionModelResponse {
        [JsonProperty("date")]
        public string Date { get; set; }
        [JsonProperty("time")]
        public string Time { get; set; }
        [JsonProperty("data")]
        public virtual BaseModelData Data { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }

        public BaseActionModelResponse() {
        }
    }
    public class BaseModelData {
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("code")]
        public string ErrorCode { get; set; }
        /// <summary>
        /// A blank or whitespace code maps straight to NULL. Anything else goes through ToEnum with
        /// NULL passed as the fallback, so reading this needs no null check on ErrorCode.
        /// </summary>
        public EN_ERR_APICODE ERRCODE {
            get {
                if (string.IsNullOrWhiteSpace(ErrorCode))
                    return EN_ERR_APICODE.NULL;
                else return ErrorCode.ToEnum(EN_ERR_APICODE.NULL);
            }
        }

        public BaseModelData() {
        }
    }

}
