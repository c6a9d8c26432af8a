/*
 * Maps a document reference; its "data" field arrives as a nullable integer, not a string.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_DdtModel
    {
        [JsonProperty("numero")]
        public string NumDoc { get; set; }

        [JsonProperty("data")]
        public int? DataDoc { get; set; }

        [JsonProperty("alfa")]
        public string Alfa { get; set; }
    }
}
