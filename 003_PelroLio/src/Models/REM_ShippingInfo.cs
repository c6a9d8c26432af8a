/*
 * Holds an optional distance and time plus four estimate times under the keys eta, ets, etd and
 * etc; the times stay raw strings that nothing here parses.
 */
using Newtonsoft.Json;
using System;

namespace PelroLio.Models
{
    public class REM_ShippingInfo
    {
        [JsonProperty("distance")]
        public int? Distance { get; set; }

        [JsonProperty("time")]
        public int? Time { get; set; }

        [JsonProperty("eta")]
        public String ArrivalTime { get; set; }

        [JsonProperty("ets")]
        public String SailingTime { get; set; }

        [JsonProperty("etd")]
        public String DepartureTime { get; set; }

        [JsonProperty("etc")]
        public String CompletitionTime { get; set; }
    }
}
