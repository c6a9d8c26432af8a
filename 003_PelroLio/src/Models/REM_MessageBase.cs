/*
 * Base type holding the message text under the JSON key "testo".
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_MessageBase
    {
        #region Properties

        [JsonProperty("testo")]
        public string Message { get; set; }

        #endregion
    }
}
