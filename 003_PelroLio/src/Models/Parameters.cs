using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    /// <summary>
    /// Il metodo getParameters è utilizzato dal dispositivo (tablet) per verificare se  esistono parametri di configurazione da applicare al dispositivo (tablet) o dell’App stessa. Il dispositivo invia nella richiesta un oggetto JSON che contiene informazioni relative allo stesso e impostazioni custom.
    /// </summary>
    public class ParametersModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// userSettings goes to the base class, unlike other requests that pass null.
        /// </summary>
        public ParametersModelRequest(SysInfoModel sys, string idMission, Dictionary<string, string> userSettings = null)
            : base(sys, userSettings)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getParameters;
            Data = new
            {
                idMission = idMission
            };
        }
    }

    public class ParametersModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public REM_ParametersModel Data { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET maps it by the property name ParameterString.
        /// </summary>
        public string ParameterString { get; set; }

        /// <summary>
        /// Failure is judged by ErrorCode here, not by an Error field as in login and mission
        /// responses.
        /// </summary>
        public bool Success => Data != null && string.IsNullOrWhiteSpace(Data.ErrorCode);
    }

}
