/*
 * Defines the JSON shapes used for the system-command exchange, and converts the server's command
 * strings into EN_SYS_COMMANDS values for callers.
 */
using System.Collections.Generic;

using PelroLio.Models;

using Newtonsoft.Json;

namespace PelroLio.Server
{
    internal class SysCommandRequest
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("data")]
        public SysInfoModel Data { get; set; }
    }

    public class SysCommandResponse
    {
        [JsonProperty("commands")]
        public List<string> Commands { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }
        
        /// <summary>
        /// Success depends only on Error: null, empty or whitespace counts as success even when
        /// Commands is null.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(Error);

        [JsonIgnore]
        public List<EN_SYS_COMMANDS> COMMANDS
        {
            get
            {
                List<EN_SYS_COMMANDS> result = new List<EN_SYS_COMMANDS>();
                
                if (Commands != null)
                    foreach (string command in Commands)
                        result.Add(command.ToEnum(EN_SYS_COMMANDS.NULL));
                
                return result;
            }
        }

    }

}
