/*
 * Describes one downloadable media resource and decides whether its link can be used.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class MediaModelResource
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("url")]
        public string Url { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("extension")]
        public string Extension { get; set; }
        [JsonProperty("expiry_timestamp")]
        public long? ExpiryTimestamp { get; set; }
        [JsonProperty("error_code")]
        public string ErrorCode { get; set; }
        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }


        [JsonIgnore]
        public bool Expired => ExpiryTimestamp != null && DateTimeExtensions.UnixTimestamp > (long)ExpiryTimestamp;

        [JsonIgnore]
        public bool Check => !string.IsNullOrEmpty(Url) && !string.IsNullOrEmpty(Id) && string.IsNullOrEmpty(ErrorCode) && !Expired;
    }
}
