/*
 * Builds the getETA request from a starting coordinate and a mission id, and maps the reply into
 * an ETA data model.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelroLio.Models
{
    public class EtaModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// Request eta model constructor  
        /// </summary>
        public EtaModelRequest(SysInfoModel info, double[] fromLatLon, string idMission)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getETA;
            Data = new
            {
                lat1 = fromLatLon[0],
                lon1 = fromLatLon[1],
                idMission = idMission
            };
        }
    }

   
    public class EtaModelResponse : BaseActionModelResponse 
    {
        [JsonProperty("data")]
        public REM_EtaDataModel Data { get; set; }

        /// <summary>
        /// Success depends only on the data object being present; the fields inside it are not
        /// checked here.
        /// </summary>
        public bool Success => Data != null;
    }

  
}
