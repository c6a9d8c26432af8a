/*
 * Describes one state entry deserialized from JSON. Read-only properties turn its raw string flags
 * into typed values, and the SubInfo list of the same type forms a nested tree.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_IDInfoModel
    {
        #region Properties

        [JsonProperty("id")]
        public string ID { get; set; }

        [JsonProperty("description")]
        public object Description { get; set; }

        [JsonProperty("shortDescription")]
        public Dictionary<string, string> ShortDescription { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("icon")]
        public string Icon { get; set; }

        [JsonProperty("type")]
        public string StateTypeFlag { get; set; }

        [JsonProperty("invariant")]
        public string QtaInvariantFlag { get; set; }

        [JsonProperty("visibility")]
        public string Visibility { get; set; }

        [JsonProperty("order")]
        public string _Order { get; set; }

        /// <summary>
        /// The initializers act as defaults: if the JSON lacks "textColor" or "POD", "#000000" and
        /// "1" remain.
        /// </summary>
        [JsonProperty("textColor")]
        public string Forecolor { get; set; } = "#000000";

        [JsonProperty("POD")]
        public string Pod { get; set; } = "1";

        [JsonProperty("isDefaultMixedGroupState")]
        public string _IsDefaultMixedGroupState { get; set; }

        [JsonProperty("subevent")]
        public List<REM_IDInfoModel> SubInfo { get; set; }

        #endregion


        #region Delegated

        /// <summary>
        /// A blank or missing type gives NONE; any other text goes to ToEnum, with NONE passed as
        /// the fallback value.
        /// </summary>
        public EN_STATE_TYPE StateType
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(StateTypeFlag))
                {
                    return StateTypeFlag.ToEnum(EN_STATE_TYPE.NONE);
                }

                return EN_STATE_TYPE.NONE;
            }
        }

        public bool QtaInvariant
        {
            get
            {
                // Exact match only, and IsDefaultMixedGroupState follows the same rule: "1" is
                // true, while null, "0", "true" or " 1" are false.
                return QtaInvariantFlag == "1";
            }
        }

        public bool IsDefaultMixedGroupState
        {
            get
            {
                return _IsDefaultMixedGroupState == "1";
            }
        }

        public int? Order
        {
            get
            {
                // A blank order returns null, so an absent value is kept apart from 0. Other text,
                // such as "12", is handed to ToInt(true).
                if (string.IsNullOrWhiteSpace(_Order))
                {
                    return null;
                }

                return _Order.ToInt(true);
            }
        }
        #endregion
    }
}
