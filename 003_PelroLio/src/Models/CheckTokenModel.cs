/*
 * Models the auth token check. The request sends the session fields with data left null. Success
 * only asks whether a data block came back, not whether that block holds an error.
 */
using PelroLio.Error;
using Newtonsoft.Json;
using System;

namespace PelroLio.Models {
    public class CheckTokenModelRequest : BaseActionModelRequest {
        [JsonProperty("data")]
        public object Data { get; set; }
        public CheckTokenModelRequest(SysInfoModel info) : base(info) {
            ACTION_REQ_CODE = EN_REQ_ACTION.auth;
        }
    }
    public class CheckTokenModelResponse : BaseActionModelResponse {
        [JsonProperty("data")]
        public REM_CheckTokenModel Data { get; set; }
        public Boolean Success { get { return Data != null; } }
    }
}
