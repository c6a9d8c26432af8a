/*
 * Calls the login resource for three operations: logging in with a PIN, checking a stored token
 * and looking up an endpoint. Each one posts a request model through the shared Client and returns
 * the Root of a ResponseEntity reply. Every call runs PrepareRequest, SendRequest, a strict check
 * for status 200 and then parsing, in that order. Failures are never thrown to the caller. They
 * come back as a LoginException inside the Outcome. DoLogin sorts exception types into specific
 * kinds, while CheckToken and GetEndpoint report almost everything as generic.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using PelroLio.Error;
using PelroLio.Models;

using Newtonsoft.Json;

namespace PelroLio.Server
{
    public class LoginRemote : ILoginService
    {
        private Client _client;

        public LoginRemote(Client client)
        {
            _client = client;
        }

        private static readonly string source = "LOGIN REMOTE";
        /// <summary>
        /// All three methods post to this same resource path. CheckToken and GetEndpoint read the
        /// same constant again locally.
        /// </summary>
        private static readonly string loginResource = ClientConstants.Login.Resource.ResourcePath;
        private static readonly string loginAuthHeaderKey = ClientConstants.Login.HeaderKey.Authorization;
        private static readonly int loginSuccessCode = (int)HttpStatusCode.OK;

        /// <summary>
        /// idCompany defaults to null and is passed unchanged into LoginModelRequest together with
        /// the info and the PIN.
        /// </summary>
        public async Task<Outcome<LoginModelResponse, LoginException>> DoLogin(SysInfoModel info, string pin, string idCompany = null)
        {
            try
            {
                LoginModelRequest requestData = new LoginModelRequest(info, pin, idCompany);
                _client.PrepareRequest(HttpMethod.Post, loginResource, requestData);

                HttpResponseMessage responseMessage = await _client.SendRequest();

                int statusCode = (int)responseMessage.StatusCode;

                // Any status other than 200 is thrown as a RemoteException so that the catch below
                // can build the LoginException from its status code and reason.
                if (!responseMessage.IsSuccessStatusCode || statusCode != loginSuccessCode)
                    throw new RemoteException(statusCode, responseMessage.ReasonPhrase);


                // If the body deserializes to null, reading Root throws NullReferenceException,
                // which the catch below reports as invalidData.
                LoginModelResponse result = JsonConvert.DeserializeObject<ResponseEntity<LoginModelResponse>>(await responseMessage.Content.ReadAsStringAsync()).Root;

                // The prepared request is released only on success; the error paths return
                // without releasing it. The client stays usable for the next call.
                _client.Dispose();

                return new Outcome<LoginModelResponse, LoginException>(result);
            }
            catch (HttpRequestException)
            {
                InternetConnectionException ex = new InternetConnectionException(GenericExceptionErrors.DeviceInternetConnectionErrorMessage);
                return new Outcome<LoginModelResponse, LoginException>(new LoginException(LoginException.Types.nointernet, $"{GenericExceptionErrors.DeviceInternetConnectionErrorTitle}{ex.Message}", ex));
            }
            catch (RemoteException rex)
            {
                return new Outcome<LoginModelResponse, LoginException>(LoginException.FromRemoteException(rex));
            }
            catch (NullReferenceException nullEx)
            {
                return new Outcome<LoginModelResponse, LoginException>(new LoginException(LoginException.Types.invalidData,nullEx.Message));
            }
            catch (JsonException jsonEx)
            {
                return new Outcome<LoginModelResponse, LoginException>(new LoginException(LoginException.Types.invalidData,jsonEx.Message));
            }
            catch (TimeoutException toex)
            {
                return new Outcome<LoginModelResponse, LoginException>(new LoginException(LoginException.Types.timedOut,toex.Message));
            }
            catch (OperationCanceledException cancel)
            {
                return new Outcome<LoginModelResponse, LoginException>(new LoginException(LoginException.Types.canceled, cancel.Message));
            }
            catch (System.Exception ex)
            {
                return new Outcome<LoginModelResponse, LoginException>(new LoginException(LoginException.Types.generic, ex.Message));
            }
        }

        /// <summary>
        /// Uses the same endpoint and flow as DoLogin but sends only the SysInfoModel, as a
        /// CheckTokenModelRequest. Every failure, including a status other than 200 and a null
        /// body, is reported as generic.
        /// </summary>
        public async Task<Outcome<CheckTokenModelResponse, LoginException>> CheckToken(SysInfoModel info)
        {
            try
            {
                string url = ClientConstants.Login.Resource.ResourcePath;

                CheckTokenModelRequest requestData = new CheckTokenModelRequest(info);

                _client.PrepareRequest(HttpMethod.Post, url, requestData);

                HttpResponseMessage responseMessage = await _client.SendRequest();

                int statusCode = (int)responseMessage.StatusCode;

                if (!responseMessage.IsSuccessStatusCode || statusCode != loginSuccessCode)
                    throw new RemoteException(statusCode, responseMessage.ReasonPhrase);

                CheckTokenModelResponse result = JsonConvert.DeserializeObject<ResponseEntity<CheckTokenModelResponse>>(await responseMessage.Content.ReadAsStringAsync()).Root;

                _client.Dispose();

                return new Outcome<CheckTokenModelResponse, LoginException>(result);
            }
            catch (Exception ex)
            {
                return new Outcome<CheckTokenModelResponse, LoginException>(new LoginException(LoginException.Types.generic, ex.Message));
            }
        }

        /// <summary>
        /// Looks up an endpoint from a PIN and a company id, without any SysInfoModel.
        /// </summary>
        public async Task<Outcome<GetEndpointModelResponse, LoginException>> GetEndpoint(string pin, string idCompany)
        {
            try
            {
                string url = ClientConstants.Login.Resource.ResourcePath;

                GetEndpointModelRequest requestData = new GetEndpointModelRequest(pin, idCompany);
                
                _client.PrepareRequest(HttpMethod.Post, url, requestData);

                HttpResponseMessage responseMessage = await _client.SendRequest();

                int statusCode = (int)responseMessage.StatusCode;

                if (!responseMessage.IsSuccessStatusCode || statusCode != loginSuccessCode)
                    throw new RemoteException(statusCode, responseMessage.ReasonPhrase);

                GetEndpointModelResponse result = JsonConvert
                    .DeserializeObject<ResponseEntity<GetEndpointModelResponse>>(await responseMessage.Content.ReadAsStringAsync()).Root;

                _client.Dispose();

                return new Outcome<GetEndpointModelResponse, LoginException>(result);
            }
            catch (JsonSerializationException)
            {
                return new Outcome<GetEndpointModelResponse, LoginException>(new GetEndpointModelResponse() { Data = null });
            }
            catch (Exception ex)
            {
                return new Outcome<GetEndpointModelResponse, LoginException>(new LoginException(LoginException.Types.generic, ex.Message));
            }
        }
    }
}
