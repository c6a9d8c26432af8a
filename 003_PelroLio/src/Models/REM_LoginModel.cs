/*
 * Carries the login response fields from JSON, keeping each flag and the token expiry as raw
 * strings.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_LoginModel : BaseModelData
    {
        [JsonProperty("idTrackUser")]
        public string IDTrackUser { get; set; }

        [JsonProperty("idDb")]
        public string IDDb { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("tokenExpiry")]
        public string TokenExpiry { get; set; }

        [JsonProperty("companyDescription")]
        public string CompanyDescription { get; set; }

        [JsonProperty("avoidMandatoryUpdate")]
        public string AvoidMandatoryUpdateFlag { get; set; }

        /// <summary>
        /// JsonIgnore leaves this out of serialization. It is true only for exactly "1", so null,
        /// blank, "0" or "true" all give false.
        /// </summary>
        [JsonIgnore]
        public bool AvoidMandatoryUpdate
        {
            get
            {
                if (string.IsNullOrWhiteSpace(AvoidMandatoryUpdateFlag) || AvoidMandatoryUpdateFlag != "1")
                {
                    return false;
                }

                return true;
            }
        }
    }
}
