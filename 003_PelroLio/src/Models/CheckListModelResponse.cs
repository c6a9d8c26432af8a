/*
 * Response model for the checklist upload. Success needs a data block whose error field is blank,
 * so a missing data block counts as failure.
 */
using System;
using Newtonsoft.Json;

namespace PelroLio.Models {
    public class CheckListModelResponse : BaseActionModelResponse {
        [JsonProperty("data")]
        public CheckListModelDataResponse Data { get; set; }

        public Boolean Success { get { return Data != null && string.IsNullOrWhiteSpace(Data.Error); } }
    }

    public class CheckListModelDataResponse : BaseModelData {
    }
}
