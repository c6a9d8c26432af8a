/*
 * Moves media files between the device and the server by several routes. Uploads go over plain FTP
 * through FtpWebRequest, through the injected FtpClient, or as HTTP posts through the shared
 * Client with either Base64 JSON or multipart bodies. Downloads of media JSON go through a
 * separate HttpClient. Every public method returns an Outcome and converts thrown exceptions into
 * a MediaException, mostly through ReturnMediaException. The HTTP calls treat only status 200 as
 * success. For a non-200 reply, the body is read and discarded before the error is returned or
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using PelroLio.Error;
using PelroLio.Models;

using Newtonsoft.Json;

namespace PelroLio.Server
{

    public class MediaRemote : IMediaService
    {
        private Client _client;
        private FtpClient _ftpClient;
        public MediaRemote(Client client, FtpClient ftpClient)
        {
            _client = client;
            _ftpClient = ftpClient;
        }

        /// <summary>
        /// A synchronous upload that reads the whole file into memory and writes it in one FTP
        /// request. It changes the SrvAddress of the ftpServer object that was passed in.
        /// </summary>
        public Outcome<MediaModelResponse, MediaException> SendMediaViaFtp_obs(MediaModel media, REM_FtpModel ftpServer)
        {
            try
            {
                // A null media throws NullReferenceException here, which the catch turns into a
                // generic MediaException rather than invalidData.
                if (string.IsNullOrWhiteSpace(media.Path) || !File.Exists(media.Path))
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.invalidData));

                if (ftpServer == null || !ftpServer.IsValid)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.invalidEndPoint));

                byte[] fileContents = File.ReadAllBytes(media.Path);

                if (!ftpServer.SrvAddress.StartsWith("ftp://"))
                    ftpServer.SrvAddress = $"ftp://{ftpServer.SrvAddress}";

                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create($"{ftpServer.SrvAddress}/{ftpServer.Folder}/{Path.GetFileName(media.Path)}");
                ftpWebRequest.Proxy = null;
                ftpWebRequest.Method = WebRequestMethods.Ftp.UploadFile;

                ftpWebRequest.Credentials = new NetworkCredential(ftpServer.Username, ftpServer.Password);
                // Binary mode sends the bytes unchanged. Passive mode has the client open the data
                // connection to the server.
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.UsePassive = true;
                ftpWebRequest.ContentLength = fileContents.Length;

                using Stream requestStream = ftpWebRequest.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);
                requestStream.Close();

                using FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();

                return new Outcome<MediaModelResponse, MediaException>(new MediaModelResponse());
            }
            catch (System.Exception ex)
            {
                // The message is left empty, and the original exception is passed along as the
                // third argument.
                return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.generic, "", ex));
            }
        }

        /// <summary>
        /// Checks that the local file exists and then delegates to FtpClient. The remote name is
        /// the local file name without its directory.
        /// </summary>
        public async Task<Outcome<MediaModelResponse, MediaException>> SendMediaViaFtp(MediaModel media)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(media.Path) || !File.Exists(media.Path))
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.invalidData));

                return await _ftpClient.SendMedia(media.Path, Path.GetFileName(media.Path));
            }
            catch (System.Exception ex)
            {
                return new Outcome<MediaModelResponse, MediaException>(new MediaException(ex));
            }
        }

        public async Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaFtp(List<MediaModel> medias)
        {
            try
            {
                // Unlike the single-file method, no path is checked here. Select is lazy, so the
                // paths are read only when FtpClient enumerates them, and a null list throws
                // ArgumentNullException, which the catch below handles.
                return await _ftpClient.SendMedias(medias.Select(m => m.Path));
            }
            catch (System.Exception ex)
            {
                return new Outcome<MediaModelResponse, MediaException>(new MediaException(ex));
            }
        }

        /// <summary>
        /// Reads each file into Base64 and posts all of them in one JSON request. useBearerAuth
        /// chooses both the body type and the PrepareRequest overload.
        /// </summary>
        public async Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaHttpBase64(SysInfoModel info, List<MediaModel> medias, bool useBearerAuth = true)
        {
            try
            {
                if (medias == null || medias.Count == 0)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.emptyData));

                string url = ClientConstants.Media.Resource.ResourcePath;

                List<MediaBase64Content> mediaContents = new List<MediaBase64Content>();

                foreach (MediaModel media in medias)
                {
                    // A per-file try lets one unreadable file be written to the console and
                    // skipped while the rest of the batch carries on. Missing files are skipped
                    // without any output.
                    try
                    {
                        if (File.Exists(media.Path))
                        {
                            string base64 = Convert.ToBase64String(File.ReadAllBytes(media.Path));
                            if (base64 != null)
                                mediaContents.Add(new MediaBase64Content(Path.GetFileName(media.Path), base64));
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }

                // If every file was missing or failed to read, the result is the same emptyData as
                // for an empty input list. For example, three paths that all do not exist lead to
                // no request being sent.
                if (mediaContents.Count == 0)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.emptyData));

                object data;
                // With bearer auth, the body holds only the media list and info.Token is passed to
                // PrepareRequest. Without it, the whole info object is embedded in the body.
                if (useBearerAuth)
                    data = new SendMediaModelRequestBase(mediaContents);
                else
                    data = new SendMediaModelRequest(info, mediaContents);
                if (useBearerAuth)
                    _client.PrepareRequest(HttpMethod.Post, url, data, info.Token);
                else
                    _client.PrepareRequest(HttpMethod.Post, url, data);

                HttpResponseMessage responseMessage = await _client.SendMediaRequest();

                int statusCode = (int)responseMessage.StatusCode;

                // A non-200 reply is returned as a generic error rather than thrown, with a
                // message such as "status code: 500 reason:Internal Server Error".
                if (!responseMessage.IsSuccessStatusCode || statusCode != (int)HttpStatusCode.OK)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.generic, $"status code: {statusCode} reason:{responseMessage.ReasonPhrase}"));

                return new Outcome<MediaModelResponse, MediaException>(new MediaModelResponse());
            }
            catch (System.Exception ex)
            {
                return ex.ReturnMediaException<MediaModelResponse>();
            }
        }

        /// <summary>
        /// Uses a new HttpClient for each call instead of the shared Client. With useBearerAuth,
        /// idMedia is appended to the URL, so "base" with "42" becomes "base/42", and the token
        /// goes into the Authorization header. Without it, mediaUrl is used as given and idMedia is
        /// only checked for null.
        /// </summary>
        public async Task<Outcome<GetMediaModelResponse, MediaException>> GetMediaViaHttpBase64(SysInfoModel info, string idMedia, string mediaUrl, bool useBearerAuth = true)
        {
            try
            {

                if (idMedia == null)
                    return new Outcome<GetMediaModelResponse, MediaException>(new MediaException(MediaException.Types.emptyData));

                using var httpClient = new HttpClient();
                if (useBearerAuth)
                {
                    mediaUrl = mediaUrl + "/" + idMedia;
                }

                using var request = new HttpRequestMessage(HttpMethod.Get, mediaUrl);
                if (useBearerAuth)
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", info.Token);

                using HttpResponseMessage response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead);

                int statusCode = (int)response.StatusCode;

                if (response.IsSuccessStatusCode && statusCode == (int)HttpStatusCode.OK)
                {
                    string getMediaResponse = await response.Content.ReadAsStringAsync();

                    // Unescapes only &lt; and &gt; before parsing; other HTML entities such as
                    // &amp; stay in the JSON text.
                    getMediaResponse = getMediaResponse
                        ?.Replace("&lt;", "<")
                        ?.Replace("&gt;", ">");
                    return new Outcome<GetMediaModelResponse, MediaException>(JsonConvert.DeserializeObject<GetMediaModelResponse>(getMediaResponse));
                }

                // The body is read and ignored, and then a RemoteException is thrown, which the
                // catch converts through ReturnMediaException.
                _ = await response.Content.ReadAsStringAsync();
                throw new RemoteException(statusCode, response.ReasonPhrase);
            }
            catch (System.Exception ex)
            {
                return ex.ReturnMediaException<GetMediaModelResponse>();
            }
        }

        /// <summary>
        /// Sends the token and user id as form fields and hands the media list to
        /// PrepareMultiPartRequest to build the multipart body. An empty or null list returns
        /// emptyData before any request is made.
        /// </summary>
        public async Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaHttpMultiPart(SysInfoModel info, List<MediaModel> medias)
        {
            try
            {
                if (medias == null || medias.Count == 0)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.emptyData));

                string url = ClientConstants.Media.Resource.ResourcePath;

                Dictionary<string, string> fields = new Dictionary<string, string>()
                {
                    {"token", info.Token},
                    {"idTrackUser", info.IdUser}
                };

                _client.PrepareMultiPartRequest(HttpMethod.Post, url, fields, medias);

                HttpResponseMessage responseMessage = await _client.SendMediaRequest();

                int statusCode = (int)responseMessage.StatusCode;

                if (responseMessage.IsSuccessStatusCode && statusCode == (int)HttpStatusCode.OK)
                {
                    // The success body is read but not used. The result is always an empty
                    // MediaModelResponse.
                    _ = await responseMessage.Content.ReadAsStringAsync();

                    return new Outcome<MediaModelResponse, MediaException>(new MediaModelResponse());
                }

                _ = await responseMessage.Content.ReadAsStringAsync();
                return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.generic,
                    $"status code: {statusCode} reason:{responseMessage.ReasonPhrase}"));
            }
            catch (System.Exception ex)
            {
                return ex.ReturnMediaException<MediaModelResponse>();
            }
        }

        /// <summary>
        /// Posts to the caller-supplied srvurl rather than a constant path, and passes the ids
        /// through the PrepareMultiPartRequest overload that takes strings. A null or empty id list
        /// returns emptyData without any request.
        /// </summary>
        public async Task<Outcome<GetMediaResourceResponse, MediaException>> GetMediasResources(SysInfoModel info, string srvurl, List<string> idMedias)
        {
            try
            {
                if (idMedias is null || !idMedias.Any())
                    return new Outcome<GetMediaResourceResponse, MediaException>(new MediaException(MediaException.Types.emptyData));

                Dictionary<string, string> fields = new Dictionary<string, string>()
                {
                    {"token", info.Token },
                    {"idTrackUser", info.IdUser }
                };

                _client.PrepareMultiPartRequest(HttpMethod.Post, srvurl, fields, idMedias);
                HttpResponseMessage responseMessage = await _client.SendMediaRequest();

                int statusCode = (int)responseMessage.StatusCode;

                if (responseMessage.IsSuccessStatusCode && statusCode == (int)HttpStatusCode.OK)
                {
                    // Applies the same replacement of &lt; and &gt; as GetMediaViaHttpBase64
                    // before parsing. A body of "null" parses to a null value inside a successful
                    // Outcome.
                    string responseString = (await responseMessage.Content.ReadAsStringAsync())
                        ?.Replace("&lt;", "<")
                        ?.Replace("&gt;", ">");

                    return new Outcome<GetMediaResourceResponse, MediaException>(
                        JsonConvert.DeserializeObject<GetMediaResourceResponse>(responseString));
                }

                _ = await responseMessage.Content.ReadAsStringAsync();
                return new Outcome<GetMediaResourceResponse, MediaException>(new MediaException(MediaException.Types.generic,
                                                                             $"status code: {statusCode} reason:{responseMessage.ReasonPhrase}"));
            }
            catch (System.Exception ex)
            {
                return ex.ReturnMediaException<GetMediaResourceResponse>();
            }
        }
    }
}
