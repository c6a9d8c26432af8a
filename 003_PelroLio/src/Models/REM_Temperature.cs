/*
 * Holds one temperature record from JSON as parallel lists of values, alert values, min, max,
 * alert flags and notes. Alert turns each string flag into a Boolean.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelroLio.Models
{
    public class REM_Temperature
    {
        [JsonProperty("targa")]
        public String Targa { get; set; }

        [JsonProperty("timestamp")]
        public String Timestamp { get; set; }

        [JsonProperty("valore")]
        public List<double> Values { get; set; }

        [JsonProperty("valorealert")]
        public List<double> AlertValues { get; set; }

        [JsonProperty("min")]
        public List<String> Min { get; set; }

        [JsonProperty("max")]
        public List<String> Max { get; set; }

        [JsonProperty("alert")]
        public List<String> AlertFlag { get; set; }

        [JsonProperty("note")]
        public List<String> Note { get; set; }

        public List<Boolean> Alert {
            get {
                // The ?. makes Alert null when AlertFlag is null, not an empty list. Entries keep
                // their positions, and only an exact "1" is true, so ["1", null, "0"] becomes
                // [true, false, false].
                return AlertFlag?.Select(a => {
                    if (a != null && a.Equals("1"))
                        return true;
                    else
                        return false;
                }).ToList();
            }
        }

    }
}
