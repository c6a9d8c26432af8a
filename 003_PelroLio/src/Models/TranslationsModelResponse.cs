/*
 * Reads the translations reply from "data"; Success is true only when data exists and its Error
 * text is blank.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class TranslationsModelResponse : BaseActionModelResponse
    {

        [JsonPropertyAttribute("data")]
        public REM_TranslationsModel Data { get; set; }

        public bool Success
        {
            get
            {
                return Data != null && string.IsNullOrWhiteSpace(Data.Error);
            }
        }
    }
}
