/*
 * Carries six string fields mapped from short JSON keys and has no logic; Newtonsoft.Json fills
 * them, and a missing key leaves its property null.
 */
using Newtonsoft.Json;
using System;

namespace PelroLio.Models
{
    public class REM_Pod
    {
        [JsonProperty("pic")]
        public String Pic { get; set; }

        [JsonProperty("doc")]
        public String Doc { get; set; }

        [JsonProperty("sig")]
        public String Sig { get; set; }

        [JsonProperty("not")]
        public String Not { get; set; }

        [JsonProperty("aud")]
        public String Aud { get; set; }

        [JsonProperty("vid")]
        public String Vid { get; set; }
    }
}
