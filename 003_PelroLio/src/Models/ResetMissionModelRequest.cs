/*
 * Builds the request that resets events, either for a mission or for a single document, and reads
 * its reply. The response counts as successful only when data arrived and its Error text is null
 * or whitespace.
 */
using Newtonsoft.Json;
using System;

namespace PelroLio.Models
{
    public class ResetMissionModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public Object Data { get; set; }

        public ResetMissionModelRequest(SysInfoModel info, String idMission) : base(info) {
            ACTION_REQ_CODE = EN_REQ_ACTION.resetEvents;
            // The anonymous object serializes as {"idMission": value}, so the property name
            // written here becomes the JSON key.
            Data = new { idMission = idMission };
        }

        public ResetMissionModelRequest(SysInfoModel info, String idMission, String idDocumento) : base(info) {
            ACTION_REQ_CODE = EN_REQ_ACTION.resetEvents;
            Data = new { idDocumento = idDocumento };
        }
    }
    public class ResetMissionModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_MissionDataModel Data { get; set; }

        public Boolean Success { get { return Data != null && String.IsNullOrWhiteSpace(Data.Error); } }
    }
}
