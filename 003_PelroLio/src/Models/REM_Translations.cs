/*
 * Maps the translation payload with no logic: Translations is a dictionary of string-keyed
 * dictionaries of strings, and Languages lists code and description pairs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class REM_TranslationsModel : BaseModelData
    {
        [JsonProperty("translation")]
        public Dictionary<String, Dictionary<String, String>> Translations { get; set; }

        [JsonProperty("language")]
        public List<REM_LanguageModel> Languages { get; set; }
    }

    public class REM_LanguageModel
    {
        [JsonProperty("code")]
        public String Code { get; set; }

        [JsonProperty("description")]
        public String Description { get; set; }
    }
}
