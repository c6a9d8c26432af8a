/*
 * Posts form fields to two server scripts, one for the app version check and one for pending
 * system commands, and parses each JSON reply into a model wrapped in an Outcome. Both methods
 * share one Client. They call PrepareRequest and then SendRequest on it, so the prepared request
 * lives in the Client between those two calls. Any exception becomes a generic DataException that
 * carries only the exception's message. This includes a non-200 status, which is thrown as a
 * RemoteException and caught at once.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using PelroLio.Error;
using PelroLio.Models;

using Newtonsoft.Json;

namespace PelroLio.Server
{

    public class FileVersionServiceRemote : IFileVersionServiceRemote
    {

        private Client _client;

        public FileVersionServiceRemote(Client client)
        {
            _client = client;
        }

        /// <summary>
        /// Builds a private Client instead of using one passed in.
        /// </summary>
        public FileVersionServiceRemote()
        {
            _client = new Client(true);
        }
        /// <summary>
        /// Shared by both methods as the one status code that counts as success.
        /// </summary>
        private static readonly int versionSuccessCode = (int)HttpStatusCode.OK;

        public async Task<Outcome<FileVersionModel, DataException>> GetVersion(string appId, bool storeExist)
        {
            try
            {
                string url = "ver.php";
                Dictionary<string, string> postData = new Dictionary<string, string>()
                {
                    {"token", "<API_TOKEN>"},
                    {"appId",appId },
                    {"imsStore", storeExist ? "0" :"1" }
                };
                _client.PrepareRequest(HttpMethod.Post, url, null, postData);

                HttpResponseMessage response = await _client.SendRequest();

                int statusCode = (int)response.StatusCode;

                // IsSuccessStatusCode alone accepts any 2xx code. The extra equality narrows
                // success to exactly 200, so a 204 reply is thrown as a RemoteException.
                if (!response.IsSuccessStatusCode || statusCode != versionSuccessCode)
                    throw new RemoteException(statusCode, response.ReasonPhrase);

                string json = await response.Content.ReadAsStringAsync();
                // A JSON body of "null" deserializes to null, and that null is then passed to
                // Outcome as the value.
                FileVersionModel result = JsonConvert.DeserializeObject<FileVersionModel>(json);

                return new Outcome<FileVersionModel, DataException>(result);
            }
            catch (System.Exception ex)
            {
                // The RemoteException's status code and type are lost here. Only ex.Message
                // reaches the caller.
                return new Outcome<FileVersionModel, DataException>(new DataException(DataException.Types.generic, ex.Message));
            }
        }

        public async Task<Outcome<SysCommandResponse, DataException>> GetSysCommands(SysInfoModel info)
        {
            try
            {
                string url = "sys.php";
                // Each SysInfoModel field goes under a fixed key. A null info throws
                // NullReferenceException while this dictionary is built, and that ends in the
                // generic error below.
                Dictionary<string, string> postData = new Dictionary<string, string>()
                {
                    {"token", "<API_TOKEN>"},
                    {"idtrackuser",info.IdUser },
                    {"tokenExpiry",info.TokenExpiry},
                    {"usertoken",info.Token},
                    {"deviceID",info.ACDeviceID},
                    {"iddb",info.IdDb},
                    {"appVerision",info.AppVersion},
                    {"appBuild",info.AppBuid},
                    {"language",info.Language},
                    {"deviceModel",info.DeviceModel},
                };
                _client.PrepareRequest(HttpMethod.Post, url, null, postData);

                HttpResponseMessage response = await _client.SendRequest();

                int statusCode = (int)response.StatusCode;

                if (!response.IsSuccessStatusCode || statusCode != versionSuccessCode)
                    throw new RemoteException(statusCode, response.ReasonPhrase);

                string json = await response.Content.ReadAsStringAsync();
                SysCommandResponse result = JsonConvert.DeserializeObject<SysCommandResponse>(json);

                return new Outcome<SysCommandResponse, DataException>(result);
            }
            catch (System.Exception ex)
            {
                return new Outcome<SysCommandResponse, DataException>(new DataException(DataException.Types.generic, ex.Message));
            }
        }

    }

}
