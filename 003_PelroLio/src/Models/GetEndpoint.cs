/*
 * Asks for the endpoint that belongs to a pin and a company, then reads the endpoint string back
 * from the reply.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    /// <summary>
    /// Implements the request interface directly instead of deriving from the base request, so no
    /// system info is sent: only "action" and "data" are serialized.
    /// </summary>
    public class GetEndpointModelRequest : IBaseActionModelRequest
    {
        [JsonIgnore]
        public EN_REQ_ACTION ACTION_REQ_CODE { get; set; }
        /// <summary>
        /// The enum member name becomes the action on the wire, here "getEndpoint".
        /// </summary>
        [JsonProperty("action")]
        public string Action => ACTION_REQ_CODE.ToString();

        [JsonProperty("data")]
        public object Data { get; set; }

        public GetEndpointModelRequest(string pin, string idCompany)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getEndpoint;
            Data = new
            {
                idCompany = idCompany,
                pin = pin
            };
        }
    }


    public class GetEndpointModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_EndpointModel Data { get; set; }

        public bool Success => Data != null;
    }

    public class REM_EndpointModel
    {
        [JsonProperty("endpoint")]
        public string Endpoint { get; set; }
    }
}
