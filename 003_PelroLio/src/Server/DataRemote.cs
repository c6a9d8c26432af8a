/*
 * Wraps one remote data endpoint behind IDataService. Every public method posts a request model to
 * the same resource path through the shared Client and turns the reply into an Outcome that holds
 * either a result or a DataException. Each call follows the same path: an optional SysInfoModel
 * check, building the request, PrepareRequest then SendRequest on _client, a strict 200 check, and
 * JSON deserialization, usually of the Root of a ResponseEntity wrapper. Exceptions raised inside
 * these methods, including the RemoteException thrown for non-200 replies, are caught and returned
 * as failed Outcomes. A private helper inflates gzip byte arrays in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelroLio.Models;
using PelroLio.Error;
using static PelroLio.Error.DataException;
using System.Net;
using System.IO;
using PelroLio.RequestBuilder;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PelroLio.Server
{
    /// <summary>
    /// REST API calls
    /// </summary>
    public class DataRemote : IDataService
    {
        private static readonly string dataResource = ClientConstants.Data.Resource.ResourcePath;
        private static readonly string dataAuthHeaderKey = ClientConstants.Data.HeaderKey.Authorization;
        /// <summary>
        /// Success means exactly 200. The methods require this in addition to IsSuccessStatusCode,
        /// so a 201 or 204 reply is successful in HTTP terms but still becomes a RemoteException
        /// and then a failed Outcome. Example: 204 No Content leads to RemoteException(204, reason
        /// phrase).
        /// </summary>
        private static readonly int dataSuccessCode = (int)HttpStatusCode.OK;
        /// <summary>
        /// A single Client is shared by every call on this instance. Each method first stages a
        /// request on it with PrepareRequest and then sends it with the argument-less SendRequest,
        /// so the two calls belong together and must stay in that order.
        /// </summary>
        private readonly Client _client;

        /// <summary>
        /// The client is stored as given, with no null check. A null client only shows up as a
        /// NullReferenceException inside a call, and the catch there turns it into a failed
        /// Outcome.
        /// </summary>
        public DataRemote(Client client)
        {
            _client = client;
        }

        /// <summary>
        /// Acts as a connectivity probe. It posts a fixed delivery-state request and returns the
        /// constant "OK" when the server replies 200. The reply body is read but its content does
        /// not affect the result.
        /// </summary>
        public async Task<Outcome<string, DataException>> Test()
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The request is built from hard-coded user, document, state, date and time values
                // plus a true flag, so the call depends on no caller input and sends the same
                // payload every time.
                DeliveryStatesModelRequest request = new DeliveryStatesModelRequest(new SysInfoModel {IdUser = "30000" }, new List<DeliveryEventModel> { new DeliveryEventModel{ 
                    IDDocumento = "5465465",
                                Date = "20220701",
                      IDStato = "ESIESA",
                         Time = "080000"}, }
                    , true);

                // The arguments are the POST method, the shared resource path, the request model
                // and null for the last parameter. Every method in this class uses this same shape
                // and differs only in the model it passes.
                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                // SendRequest receives no request argument, so it works from what the preceding
                // PrepareRequest staged on the same _client.
                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.
                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    Outcome<String, DataException> output = new Outcome<String, DataException>("OK");

                    // The shared client is disposed only on this success path; the failure path
                    // leaves it untouched. Any later call on this DataRemote instance goes through
                    // that same _client object.
                    _client.Dispose();

                    return output;
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                // Any exception, including the RemoteException from the else branch, is converted
                // by the ReturnDataException extension into a failed Outcome instead of
                // propagating to the caller.
                return ex.ReturnDataException<string>();
            }
        }



        /// <summary>
        /// Get Parameters
        /// </summary>
        /// <param name="info"></param>
        /// <param name="idMission"></param>
        /// <param name="userSettings"></param>
        /// <returns></returns>
        public async Task<Outcome<ParametersModelResponse, DataException>> GetParameters(SysInfoModel info, string idMission, Dictionary<String, String> userSettings = null)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;
            ParametersModelResponse output;

            try
            {
                // This guard repeats in most calls. A null or invalid SysInfoModel returns an
                // authFailed Outcome before any network traffic. The null test comes first, so
                // short-circuiting keeps IsValid from being read on a null reference.
                if (info == null || !info.IsValid)
                    return new Outcome<ParametersModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // userSettings is optional and is passed to the request model unchanged, null
                // included. Nothing here checks its keys or values.
                var request = new ParametersModelRequest(info, idMission, userSettings);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.
                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // The body is expected to be a ResponseEntity wrapper whose Root holds the
                    // parameters. If the whole body deserializes to null, for example the literal
                    // null, reading Root throws a NullReferenceException, which the catch turns
                    // into a failed Outcome.
                    output = JsonConvert.DeserializeObject<ResponseEntity<ParametersModelResponse>>(data).Root;

                    // Add the raw json to the response class
                    if (output != null)
                        output.ParameterString = data;

                    // When Root is present, it also carries the complete response text, wrapper
                    // included, in ParameterString. A null Root skips that assignment and is still
                    // returned as a successful Outcome holding null.
                    return new Outcome<ParametersModelResponse, DataException>(output);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<ParametersModelResponse>();
            }
        }



        /// <summary>
        /// Get REM_MISSION, REM_DOCUMENTS, REM_ORDER
        /// </summary>
        /// <param name="info"></param>
        /// <param name="idMission"></param>
        /// <returns></returns>
        public async Task<Outcome<MissionModelResponse, DataException>> GetMission(SysInfoModel info, string idMission)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<MissionModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The request carries the session info and the mission id as given. The id is not
                // checked for null or empty here, so any such check happens in the request model
                // or on the server.
                var request = new MissionModelRequest(info, idMission);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.
                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // Deserialization and unwrapping happen in one expression. A null Root gives a
                    // successful Outcome holding null, while a null wrapper fails with a
                    // NullReferenceException inside the try and comes back as an error Outcome.
                    return new Outcome<MissionModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<MissionModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<MissionModelResponse>();
            }
        }

        /// <summary>
        /// Get mission list
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public async Task<Outcome<MissionListModelResponse, DataException>> GetMissionList(SysInfoModel info)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<MissionListModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // Only the session info goes into this request. Unlike GetMission, no mission id
                // is sent, and the reply's Root is unwrapped the same way.
                var request = new MissionListModelRequest(info);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    return new Outcome<MissionListModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<MissionListModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<MissionListModelResponse>();
            }
        }

        /// <summary>
        /// Get Translations from the server
        /// </summary>
        /// <param name="info"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public async Task<Outcome<TranslationsModelResponse, DataException>> GetTranslations(SysInfoModel info,string language)
        {
            HttpResponseMessage resp;
            // The value stays at -1 until a response arrives. The error message below can
            // therefore tell a failure before any reply from one that carries a real status code.
            int statusCode = -1;
            // This starts as an empty string rather than unassigned because the generic catch
            // below embeds it in the error message. It keeps that empty value whenever the failure
            // happens before the body is read.
            string data = "";

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<TranslationsModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The language value is passed to the request as given, with no check for null or
                // empty here.
                var request = new TranslationsModelRequest(info,language);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // An empty or missing body is reported as noData with the text Content empty
                    // instead of being passed to the deserializer. Example: a 200 reply with
                    // zero-length content ends here and not in the catch.
                    if (data != null && data.Length > 0)
                        return new Outcome<TranslationsModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<TranslationsModelResponse>>(data).Root);
                    else
                        return new Outcome<TranslationsModelResponse, DataException>(new DataException(Types.noData,"Content empty"));
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch(OperationCanceledException)
            {
                // Cancellation is caught first and mapped to the canceled type with no message.
                // TaskCanceledException derives from OperationCanceledException, so it lands here
                // too. This clause has to come before the general one for the code to compile.
                return new Outcome<TranslationsModelResponse, DataException>(new DataException(Types.canceled));
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one builds its failure directly as a generic
                // DataException whose message packs the full exception text, the status code and
                // the body. Example: a send that throws before any reply gives statuscode:-1 and
                // an empty cnt part. A 500 reply gives statuscode:500 and an empty cnt as well,
                // since the body is read only on success.
                return new Outcome<TranslationsModelResponse, DataException>(new DataException(Types.generic,$"{ex.ToString()} statuscode:{statusCode} cnt:{data}"));
            }
        }

        /// <summary>
        /// Send event delivery with storage openings
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public async Task<Outcome<DeliveryStatesModelResponse, DataException>> SendDeliveryStates(DeliveryStatesModelRequest req)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The caller's finished request model is sent as is. No SysInfoModel check happens
                // in this method, because it receives no separate info argument to test.
                _client.PrepareRequest(HttpMethod.Post, resource, req, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // The reply is unwrapped from the ResponseEntity Root, just as for the read
                    // calls, so the caller gets the server's delivery-state answer.
                    return new Outcome<DeliveryStatesModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<DeliveryStatesModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<DeliveryStatesModelResponse>();
            }
        }

        /// <summary>
        /// Reset mission or single Order
        /// </summary>
        /// <param name="info"></param>
        /// <param name="idMission"></param>
        /// <param name="idDocumento"></param>
        /// <returns></returns>
        public async Task<Outcome<ResetMissionModelResponse, DataException>> ResetMission(SysInfoModel info, string idMission, string idDocumento=null)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<ResetMissionModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // Exactly one identifier is sent. With no document id, the mission is targeted
                // through idMission. With a document id, the mission id is passed as null and only
                // the document goes out. Example: ResetMission(info, "M1", "D7") ignores "M1" and
                // sends only "D7".
                var request = idDocumento== null ? new ResetMissionModelRequest(info, idMission) : new ResetMissionModelRequest(info, null, idDocumento);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    return new Outcome<ResetMissionModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<ResetMissionModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<ResetMissionModelResponse>();
            }
        }

        /// <summary>
        /// Send checklist from driver
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public async Task<Outcome<CheckListModelResponse, DataException>> SendCheckList(CheckListModelRequest req)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // Like SendDeliveryStates, this passes the caller's request model straight
                // through, with no separate info check.
                _client.PrepareRequest(HttpMethod.Post, resource, req, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // The server's reply is unwrapped from ResponseEntity Root into a
                    // CheckListModelResponse. A null Root arrives as a successful Outcome holding
                    // null.
                    return new Outcome<CheckListModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<CheckListModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<CheckListModelResponse>();
            }
        }

        public async Task<Outcome<GetMessagesModelResponse, DataException>> GetMessages(SysInfoModel info)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<GetMessagesModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // Only the session info goes into the request. The message list comes back as the
                // Root of the reply.
                var request = new GetMessagesModelRequest(info);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    return new Outcome<GetMessagesModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<GetMessagesModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<GetMessagesModelResponse>();
            }
        }

        public async Task<Outcome<PutMessagesModelResponse, DataException>> PutMessages(SysInfoModel info,List<REM_NewMessage> messages)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<PutMessagesModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The message list is handed to the request model unchanged. An empty or null list
                // is not rejected here.
                var request = new PutMessagesModelRequest(info,messages);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // The body is read, but the result is a new default PutMessagesModelResponse.
                    // Success is therefore known only from the 200 status, and no server-returned
                    // content reaches the caller.
                    return new Outcome<PutMessagesModelResponse, DataException>(new PutMessagesModelResponse());
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<PutMessagesModelResponse>();
            }
        }

        public async Task<Outcome<PutMessagesStatusModelResponse, DataException>> PutMessagesStatus(SysInfoModel info, List<REM_MessageState> messageStates)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<PutMessagesStatusModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The state list is passed through unchanged, with the same info guard as the
                // other message calls.
                var request = new PutMessagesStatusModelRequest(info,messageStates);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // As with PutMessages, the result is a fresh default response object, so the
                    // caller learns only that the server answered 200.
                    return new Outcome<PutMessagesStatusModelResponse, DataException>(new PutMessagesStatusModelResponse());
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<PutMessagesStatusModelResponse>();
            }
        }

        /// <summary>
        /// Put Order
        /// </summary>
        /// <param name="info"></param>
        /// <param name="idDocOrder"></param>
        /// <returns></returns>
        public async Task<Outcome<PutOrderModelResponse, DataException>> PutOrder(SysInfoModel info, List<IdDeliveryDocOrd> idDocOrder)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<PutOrderModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The list of document and order identifiers goes to the request model as given.
                // Here, unlike the other write calls, the reply's Root is deserialized and
                // returned.
                var request = new PutOrderModelRequest(info,idDocOrder);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // The server's PutOrder answer is unwrapped from ResponseEntity Root and
                    // handed back to the caller.
                    return new Outcome<PutOrderModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<PutOrderModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<PutOrderModelResponse>();
            }
        }

        /// <summary>
        /// Request the driving distance between 2 points in km and m + status of process
        /// </summary>
        /// <param name="info"></param>
        /// <param name="fromLatLon"></param>
        /// <param name="toLatLon"></param>
        /// <returns></returns>
        public async Task<Outcome<DistanceMatrixModelResponse, DataException>> GetDistanceMatrix(SysInfoModel info, double[] fromLatLon, double[] toLatLon)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<DistanceMatrixModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The coordinate arrays are passed to the request model as raw double arrays.
                // Their length is not checked in this method.
                var request = new DistanceMatrixModelRequest(info, fromLatLon, toLatLon);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // The distance result, including the process status carried in the response
                    // model, is taken from the ResponseEntity Root.
                    return new Outcome<DistanceMatrixModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<DistanceMatrixModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<DistanceMatrixModelResponse>();
            }
        }

        /// <summary>
        /// Get the estimated time of arrival compared to time slot and system information (distance from start point to end point) and status of process
        /// </summary>
        /// <param name="info"></param>
        /// <param name="fromLatLon"></param>
        /// <param name="idMission"></param>
        /// <returns></returns>
        public async Task<Outcome<EtaModelResponse, DataException>> GetEta(SysInfoModel info, double[] fromLatLon, string idMission)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                if (info == null || !info.IsValid)
                    return new Outcome<EtaModelResponse, DataException>(new DataException(Types.authFailed));

                string resource = ClientConstants.Data.Resource.ResourcePath;
                // This combines one coordinate array with a mission id. Neither is checked here
                // beyond the info guard above.
                var request = new EtaModelRequest(info, fromLatLon, idMission);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    return new Outcome<EtaModelResponse, DataException>(JsonConvert.DeserializeObject<ResponseEntity<EtaModelResponse>>(data).Root);
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<EtaModelResponse>();
            }
        }

        public async Task<Outcome<LogsModelResponse, DataException>> SendLogs(SysInfoModel info,List<LogInfo> logs)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // There is no SysInfoModel check here, unlike the message calls. The info goes
                // into the request even when it is null or invalid, and only the server's status
                // code decides the outcome.
                var request = new LogsModelRequest(info,logs);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // A new default LogsModelResponse is returned on 200, so the caller gets no
                    // server content back.
                    return new Outcome<LogsModelResponse, DataException>(new LogsModelResponse());
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<LogsModelResponse>();
            }
        }

        public async Task<Outcome<DebugsModelResponse, DataException>> SendDebugs(SysInfoModel info, List<DebugInfo> debugs)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // SendDebugs works the same way as SendLogs: no info guard, a pass-through list,
                // and a default response on 200.
                var request = new DebugsModelRequest(info, debugs);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // Only the 200 status is reflected in the result; the debug reply body is not
                    // parsed.
                    return new Outcome<DebugsModelResponse, DataException>(new DebugsModelResponse());
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<DebugsModelResponse>();
            }
        }

        public async Task<Outcome<PositionsModelResponse, DataException>> SendPosition(SysInfoModel info, List<PositionInfo> posList)
        {
            HttpResponseMessage resp;
            int statusCode = -1;
            string data;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // Positions are sent without an info guard, so null or invalid session data still
                // goes out with the request.
                var request = new PositionsModelRequest(info,posList);

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                resp = await _client.SendRequest();
                statusCode = (int)resp.StatusCode;

                // Parse the response body.

                if (resp.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    data = await resp.Content.ReadAsStringAsync();

                    // Success is signalled by returning a new default PositionsModelResponse.
                    return new Outcome<PositionsModelResponse, DataException>(new PositionsModelResponse());
                }
                else
                    throw new RemoteException(statusCode, resp.ReasonPhrase);
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<PositionsModelResponse>();
            }
        }

        public async Task<Outcome<VersionResponse, DataException>> GetVersion()
        {
            HttpResponseMessage response;
            int statusCode = -1;
            string json;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // VersionRequest takes no session info, so this call needs no SysInfoModel and
                // skips the auth guard.
                VersionRequest request = new VersionRequest();

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                response = await _client.SendRequest();
                statusCode = (int)response.StatusCode;

                // Parse the response body.
                if (response.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    json = await response.Content.ReadAsStringAsync();

                    // This reply is parsed straight into VersionResponse, not a ResponseEntity
                    // wrapper, after the entities &lt; and &gt; are replaced across the whole JSON
                    // text. Example: a value sent as &lt;b&gt; is parsed as <b>. The
                    // null-conditional calls skip the replacement when the body is null.
                    return new Outcome<VersionResponse, DataException>(JsonConvert.DeserializeObject<VersionResponse>(json?.Replace("&lt;","<")?.Replace("&gt;",">")));
                }
                else
                {
                    // The body is read on failure as well, but the thrown RemoteException carries
                    // only the status code and reason phrase.
                    json = await response.Content.ReadAsStringAsync();

                    throw new RemoteException(statusCode, response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<VersionResponse>();
            }
        }

        /// <summary>
        /// Debug function
        /// </summary>
        /// <returns></returns>
        public async Task<Outcome<REM_Route, DataException>> GetTestZipJson()
        {
            HttpResponseMessage response;
            int statusCode = -1;
            string json;

            try
            {
                string resource = ClientConstants.Data.Resource.ResourcePath;
                // The request wraps a literal command string instead of a model. The reply is
                // parsed directly as REM_Route, with the same entity replacement as GetVersion.
                RequestEntity<string> request = new RequestEntity<string>("testzipcall");

                _client.PrepareRequest(HttpMethod.Post, resource, request, null);

                response = await _client.SendRequest();
                statusCode = (int)response.StatusCode;

                // Parse the response body.
                if (response.IsSuccessStatusCode && statusCode == dataSuccessCode)
                {
                    json = await response.Content.ReadAsStringAsync();

                    return new Outcome<REM_Route, DataException>(JsonConvert.DeserializeObject<REM_Route>(json?.Replace("&lt;", "<")?.Replace("&gt;", ">")));
                }
                else
                {
                    // As in GetVersion, the failure body is read, but only the status code and
                    // reason phrase travel in the exception.
                    json = await response.Content.ReadAsStringAsync();

                    throw new RemoteException(statusCode, response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                return ex.ReturnDataException<REM_Route>();
            }
        }

        /// <summary>
        /// Inflates a gzip byte array fully into memory. The compressed bytes are read through a
        /// GZipStream and copied chunk by chunk into a growing MemoryStream, whose contents are
        /// returned as a new array. Malformed input raises the stream's exception to the caller,
        /// since nothing here catches it.
        /// </summary>
        private static byte[] Decompress(byte[] gzip)
        {
            // Disposing the GZipStream also disposes the MemoryStream it wraps, because the
            // constructor used here takes no leaveOpen argument.
            using (System.IO.Compression.GZipStream stream = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(gzip),
                                                                                                   System.IO.Compression.CompressionMode.Decompress))
            {
                // The 4096-byte chunk size limits each read, not the total output. The
                // MemoryStream grows as needed, so any decompressed size up to available memory is
                // accepted.
                const int size = 4096;
                byte[] buffer = new byte[size];

                using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
                {
                    int count = 0;

                    do
                    {
                        // Read may return fewer bytes than requested, so only count bytes are
                        // copied, and 0 marks the end of the stream. Example: 10,000 decompressed
                        // bytes might arrive as reads of 4096, 4096 and 1808, followed by a 0 that
                        // ends the loop.
                        count = stream.Read(buffer, 0, size);
                        if (count > 0)
                        {
                            memory.Write(buffer, 0, count);
                        }
                    }
                    while (count > 0);
                    // ToArray copies the buffered bytes, so the returned array stays valid after
                    // the MemoryStream is disposed on leaving the using block.
                    return memory.ToArray();
                }
            }
        }
    }
}
