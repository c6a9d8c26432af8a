/*
 * Payment entry read from JSON, with its note flag exposed as a bool.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_IDPaymentModel
    {
        #region Properties
        [JsonProperty("id")]
        public string ID { get; set; }

        [JsonProperty("description")]
        public object Description { get; set; }

        [JsonProperty("shortDescription")]
        public Dictionary<string, string> ShortDescription { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        public bool NoteEnabled
        {
            get
            {
                // True only when Note is exactly "1". The whitespace test runs first and
                // short-circuits, so a null Note returns false before Equals is called.
                return !string.IsNullOrWhiteSpace(Note) && Note.Equals("1");
            }
        }
        #endregion
    }
}
