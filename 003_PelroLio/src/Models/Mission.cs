/*
 * Requests one mission by id and judges the reply in two steps.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class MissionModelRequest : BaseActionModelRequest
    {
        
        [JsonProperty("data")]
        public object Data { get; set; }

        public MissionModelRequest(SysInfoModel info, string idMission)  : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getMission;
            Data = new
            {
                idMission = idMission
            };

        }
    }

    public class MissionModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_MissionDataModel Data { get; set; }


        /// <summary>
        /// Success means a reply without an error; MissionOk additionally needs mission info with a
        /// non-blank mission id, so a successful reply can still lack a mission.
        /// </summary>
        public bool Success => Data != null && string.IsNullOrWhiteSpace(Data.Error);

        public bool MissionOk => Success && (Data.MissionInfo != null && !string.IsNullOrWhiteSpace(Data.MissionInfo.IDMission));
    }

    
}
