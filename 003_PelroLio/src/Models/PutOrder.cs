/*
 * Sends a list of document ordering entries as the putOrder payload and checks the reply for an
 * error.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelroLio.Models
{
    public class PutOrderModelRequest : BaseActionModelRequest
    {
        /// <summary>
        /// The list itself is the "data" value, so it goes out as a JSON array rather than an
        /// object wrapping it.
        /// </summary>
        [JsonProperty("data")]
        public List<IdDeliveryDocOrd> Data { get; set; }

        public PutOrderModelRequest(SysInfoModel info, List<IdDeliveryDocOrd> idDocOrderList) : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.putOrder;
            Data = idDocOrderList;
        }
    }


    public class PutOrderModelResponse : BaseActionModelResponse
    {
        public bool Success => Data != null && string.IsNullOrWhiteSpace(Data.Error);
    }

    public class IdDeliveryDocOrd
    {

        /// <summary>
        /// IDDelivery goes out under the key "group".
        /// </summary>
        [JsonProperty("group")]
        public string IDDelivery { get; set; }
        [JsonProperty("IDDocumento")]
        public string IDDocumento { get; set; }
        [JsonProperty("ordinamento")]
        public int Ordinamento { get; set; }
    }


}
