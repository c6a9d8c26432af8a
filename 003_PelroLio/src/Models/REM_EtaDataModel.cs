/*
 * Deserializes a JSON object whose "stop" array lists destinations; each takes the inherited
 * REM_ShippingInfo fields plus its own "ID".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class REM_EtaDataModel
    {
        [JsonProperty("stop")]
        public List<REM_DestinationEtaDataModel> Destinations { get; set; }
    }

    public class REM_DestinationEtaDataModel : REM_ShippingInfo
    {
        [JsonProperty("ID")]
        public string IDDestination { get; set; }
    }
}
