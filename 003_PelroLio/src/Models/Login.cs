using Newtonsoft.Json;

namespace PelroLio.Models
{
    /// <summary>
    /// Per accedere all’app,l’autista deve inserire il proprio pin.
    /// P E: Ipotizziamo che l’autista abbia pin 123 e debba eseguire la missione XYZ, il dispositivo (tablet) invia nel metodo auth(”pin”:”123")
    /// </summary>
    public class LoginModelRequest : BaseActionModelRequest
    {

        [JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// idMission is optional and is serialized as null when omitted.
        /// </summary>
        public LoginModelRequest(SysInfoModel info, string pin, string idCompany, string idMission = null)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.auth;
            Data = new
            {
                pin = pin,
                idMission = idMission,
                idCompany = idCompany
            };
        }
    }

    public class LoginModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_LoginModel Data { get; set; }

        /// <summary>
        /// A payload carrying any non-blank Error is a failure even though data was returned.
        /// </summary>
        public bool Success => Data != null && string.IsNullOrWhiteSpace(Data.Error);
    }
}
