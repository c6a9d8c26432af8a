/*
 * Requests the mission list; the request carries no data of its own beyond what the base request
 * adds.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class MissionListModelRequest : BaseActionModelRequest
    {
        public MissionListModelRequest(SysInfoModel info) : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getMissionList;
        }
    }

    public class MissionListModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_MissionListDataModel Data { get; set; }


        public bool Success => Data != null && string.IsNullOrWhiteSpace(Data.Error);

        /// <summary>
        /// A list that is present but empty still counts as ok.
        /// </summary>
        public bool MissionListOk => Success && Data.MissionList != null;
    }
}
