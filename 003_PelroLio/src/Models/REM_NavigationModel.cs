/*
 * Two JSON-bound configuration shapes, both carrying a call URL under "directionCallUrl".
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_DirectionService

    {
        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("directionCallUrl")]
        public string DirectionCallUrl { get; set; }
    }

    /// <summary>
    /// Adds package, component and service names next to NavigatorID; nothing here checks that they
    /// are filled in.
    /// </summary>
    public class REM_NavigatorConfigModel
    {
        [JsonProperty("navigatorID")]
        public string NavigatorID { get; set; }

        [JsonProperty("packageName")]
        public string PackageName { get; set; }

        [JsonProperty("componentName")]
        public string ComponentName { get; set; }

        [JsonProperty("serviceName")]
        public string ServiceName { get; set; }

        [JsonProperty("directionCallUrl")]
        public string DirectionCallUrl { get; set; }

    }
}
