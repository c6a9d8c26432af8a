/*
 * Builds a getTranslations request from the session info and places the requested language under
 * the "data" key.
 */
using System;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class TranslationsModelRequest : BaseActionModelRequest
    {
        [JsonPropertyAttribute("data")]
        public Object Data { get; set; }

        public TranslationsModelRequest(SysInfoModel sys, String language=null) : base (sys)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getTranslations;
            // A null language is still sent, as "language": null.
            Data = new { language = language };
        }
    }
}
