/*
 * Holds the version-check reply that Newtonsoft.Json fills from the snake-case JSON keys, and
 * turns the server's raw mandatory-update flag from a string into a boolean.
 */
using Newtonsoft.Json;

namespace PelroLio.Server
{
    public class FileVersionModel
    {
        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("build")]
        public int Build { get; set; }

        [JsonProperty("os")]
        public string OS { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }
        
        [JsonProperty("mandatory_upd")]
        public string mandatory_upd { get; set; }
        

        /// <summary>
        /// Only the exact string "1" counts as mandatory: null, empty, "0", "true" and " 1" all
        /// give false.
        /// </summary>
        public bool Mandatory => !string.IsNullOrEmpty(mandatory_upd) && mandatory_upd == "1";
        
        [JsonProperty("message_upd")]
        public string Message { get; set; }

        [JsonProperty("url_upd")]
        public string Url { get; set; }
    }
}
