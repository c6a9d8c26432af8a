/*
 * Describes a checklist tag with per-key description dictionaries, options, colors and raw type,
 * visibility and required values, and turns the last two into typed forms. Visibility parses
 * VisibilityFlag one character at a time, and Required is true only for the integer 1.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class REM_WorksheetTag
    {
        [JsonProperty("id")]
        public String ID { get; set; }

        [JsonProperty("description")]
        public Dictionary<String, String> Description { get; set; }

        [JsonProperty("shortDescription")]
        public Dictionary<String, String> ShortDescription { get; set; }

        [JsonProperty("option")]
        public List<REM_Option> Options { get; set; }

        [JsonProperty("color")]
        public String Color { get; set; }

        [JsonProperty("textColor")]
        public String TextColor { get; set; }

        [JsonProperty("type")]
        public String TagTypeFlag { get; set; }

        [JsonProperty("visibility")]
        public String VisibilityFlag { get; set; }

        /// <summary>
        /// A plain int, so a missing key deserializes as 0 and Required reads false.
        /// </summary>
        [JsonProperty("required")]
        public int RequiredFlag { get; set; }

        [JsonProperty("regexDataFormat")]
        public String RegexDataFormat { get; set; }

        public EN_VISIBILITY[] Visibility
        {
            get {
                List<EN_VISIBILITY> visibleIn = new List<EN_VISIBILITY>();
                if (!String.IsNullOrWhiteSpace(VisibilityFlag))
                {
                    // Each character adds one entry, upper-cased and parsed with
                    // EN_VISIBILITY.NULL as the fallback argument. For example, "ab" is parsed as
                    // "A" then "B", and repeated characters add repeated entries in order.
                    foreach (char v in VisibilityFlag)
                    {
                        visibleIn.Add(v.ToString().ToUpper().ToEnum<EN_VISIBILITY>(EN_VISIBILITY.NULL));
                    }
                    return visibleIn.ToArray();
                }
                else
                    return new EN_VISIBILITY[] { };
            }
        }

        public Boolean Required
        {
            get {
                return RequiredFlag == 1;
            }
        }
    }

    public class REM_Option
    {
        [JsonProperty("description")]
        public Dictionary<String, String> Description { get; set; }
    }
}
