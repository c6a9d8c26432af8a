/*
 * Carries the session and device context sent with server calls, serialized by Newtonsoft.Json
 * under the lowercase keys its attributes give. IsValid checks only that a token and a user ID are
 * present. SkipUserInfo builds a copy holding just the device, app and locale fields, for calls
 * that must not carry user credentials, and ToString returns the JSON form.
 */
using System;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class SysInfoModel
    {

        [JsonPropertyAttribute("token")]
        public String Token { get; set; }

        [JsonPropertyAttribute("idtrackuser")]
        public String IdUser { get; set; }

        /// <summary>
        /// With no JsonProperty attribute, this serializes under its own name, IdCompany.
        /// </summary>
        public String IdCompany { get; set; }

        [JsonPropertyAttribute("pin")]
        public String Pin { get; set; }

        [JsonPropertyAttribute("iddb")]
        public String IdDb { get; set; }

        [JsonPropertyAttribute("fbDeviceID")]
        public String FBDeviceID { get; set; }


        [JsonPropertyAttribute("fbDeviceID_nr")]
        public String FBDeviceID_NR { get; set; }

        [JsonPropertyAttribute("deviceID")]
        public String ACDeviceID { get; set; }

        [JsonPropertyAttribute("appVersion")]
        public String AppVersion { get; set; }

        [JsonPropertyAttribute("appBuild")]
        public String AppBuid { get; set; }

        [JsonPropertyAttribute("platform")]
        public String Platform { get; set; }

        [JsonPropertyAttribute("deviceModel")]
        public String DeviceModel { get; set; }


        [JsonPropertyAttribute("tokenExpiry")]
        public String TokenExpiry { get; set; }

        [JsonPropertyAttribute("language")]
        public String Language { get; set; }

        [JsonPropertyAttribute("utcOffset")]
        public String UtcOffset { get; set; }

        [JsonPropertyAttribute("utcDateTime")]
        public String UtcDateTime { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of the JSON; whitespace-only values count as missing, so
        /// IsValid is false.
        /// </summary>
        [JsonIgnore]
        public bool IsValid { get { return !string.IsNullOrWhiteSpace(Token) && !string.IsNullOrWhiteSpace(IdUser); } }

        /// <summary>
        /// Token, IdUser, IdCompany, Pin, IdDb, TokenExpiry and UtcDateTime stay null in the copy;
        /// UtcOffset is copied but UtcDateTime is not.
        /// </summary>
        public SysInfoModel SkipUserInfo()
        {
            return new SysInfoModel
            {
                FBDeviceID = FBDeviceID,
                FBDeviceID_NR = FBDeviceID_NR,
                ACDeviceID = ACDeviceID,
                AppVersion = AppVersion,
                AppBuid = AppBuid,
                Platform = Platform,
                DeviceModel = DeviceModel,
                Language = Language,
                UtcOffset = UtcOffset
            };
        }

        /// <summary>
        /// Default settings include null properties, so unset fields appear as null.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
