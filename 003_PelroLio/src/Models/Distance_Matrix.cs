/*
 * Builds the getDistanceMatrix request from two coordinate pairs and maps its reply, whose data is
 * read as shipping information.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelroLio.Models
{
    public class DistanceMatrixModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// Each array is read as latitude at index 0 and longitude at index 1, so both arrays need
        /// at least two elements or the indexing throws.
        /// </summary>
        public DistanceMatrixModelRequest(SysInfoModel info, double[] fromLatLon, double[] toLatLon)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getDistanceMatrix;
            Data = new
            {
                lat1 = fromLatLon[0],
                lon1 = fromLatLon[1],
                lat2 = toLatLon[0],
                lon2 = toLatLon[1]
            };
        }
    }

    public class DistanceMatrixModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_ShippingInfo Data { get; set; }

        public bool Success => Data != null ;
    }
}
