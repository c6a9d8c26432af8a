/*
 * Response to the delivery-events upload. Success requires a data block with a blank error field,
 * so no data block means failure.
 */
using System;
using Newtonsoft.Json;

namespace PelroLio.Models {
    public class DeliveryStatesModelResponse : BaseActionModelResponse {
        [JsonProperty("data")]
        public DeliveryStatesModelData Data { get; set; }

        public Boolean Success { get { return Data != null && string.IsNullOrWhiteSpace(Data.Error); } }
    }

    public class DeliveryStatesModelData : BaseModelData {
    }
}
