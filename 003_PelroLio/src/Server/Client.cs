using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PelroLio.Models;

using Newtonsoft.Json;

namespace PelroLio.Server
{
    /// <summary>
    /// The HTTP client every Remote class uses: a request is prepared first and then sent. The
    /// flags choose the base URL (file version, media, else the API); a backup switch sends to
    /// BackupBaseUrl instead.
    /// </summary>
    public class Client : IClient, IDisposable
    {
        /// <summary>
        /// Base URL the login and data clients use while the main API does not answer.
        /// </summary>
        public static string BackupBaseUrl;

        private static readonly TimeSpan DefaultTimeOut = TimeSpan.FromSeconds(30);
        private static readonly TimeSpan MediaTimeOut = TimeSpan.FromSeconds(120);

        private readonly HttpClient _httpClient = new HttpClient() { Timeout = Timeout.InfiniteTimeSpan };
        private readonly bool _fileVersion;
        private readonly bool _media;
        private readonly string _url;
        private bool _backup;
        private HttpRequestMessage _request;
        private CancellationTokenSource _cts;

        public Client(bool fileVersion = false, bool media = false)
        {
            _fileVersion = fileVersion;
            _media = media;
        }

        /// <summary>
        /// A client bound to a URL of the caller's instead of one of ClientConstants.
        /// </summary>
        public Client(string url, bool media)
        {
            _url = url;
            _media = media;
        }

        /// <summary>
        /// The base URL in use, read from the settings on every access.
        /// </summary>
        public string Url
        {
            get
            {
                if (_backup)
                    return BackupBaseUrl;
                if (_url != null)
                    return _url;
                if (_fileVersion)
                    return ClientConstants.BaseEndpoint.FileVersionApi;
                return _media ? ClientConstants.BaseEndpoint.MediaApi : ClientConstants.BaseEndpoint.BaseApi;
            }
        }

        public void SetBackup(bool backup)
        {
            _backup = backup;
        }

        /// <summary>
        /// A JSON body; with a token, it goes as a bearer token.
        /// </summary>
        public void PrepareRequest<T>(HttpMethod method, string urlResource, T classToSend, string useBearerToken = null)
        {
            _request = new HttpRequestMessage(method, Resolve(urlResource));
            if (classToSend != null)
                _request.Content = new StringContent(JsonConvert.SerializeObject(classToSend), Encoding.UTF8, "application/json");
            if (!string.IsNullOrWhiteSpace(useBearerToken))
                _request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", useBearerToken);
        }

        /// <summary>
        /// A form post of formFields; classToSend is sent as JSON only when there are no fields.
        /// </summary>
        public void PrepareRequest(HttpMethod method, string urlResource, object classToSend, Dictionary<string, string> formFields)
        {
            PrepareRequest<object>(method, urlResource, classToSend);
            if (formFields != null)
                _request.Content = new FormUrlEncodedContent(formFields);
        }

        /// <summary>
        /// The fields and one file part "media[]" for each media's file.
        /// </summary>
        public void PrepareMultiPartRequest(HttpMethod method, string url, Dictionary<string, string> fields, List<MediaModel> medias)
        {
            MultipartFormDataContent content = FieldsContent(fields);
            foreach (MediaModel media in medias)
                content.Add(new ByteArrayContent(File.ReadAllBytes(media.Path)), "media[]", Path.GetFileName(media.Path));
            _request = new HttpRequestMessage(method, Resolve(url)) { Content = content };
        }

        /// <summary>
        /// The fields and one part "idMedia[]" for each id.
        /// </summary>
        public void PrepareMultiPartRequest(HttpMethod method, string url, Dictionary<string, string> fields, List<string> idMedias)
        {
            MultipartFormDataContent content = FieldsContent(fields);
            foreach (string idMedia in idMedias)
                content.Add(new StringContent(idMedia ?? ""), "idMedia[]");
            _request = new HttpRequestMessage(method, Resolve(url)) { Content = content };
        }

        /// <summary>
        /// Sends the last prepared request. A send that outlasts the timeout throws
        /// TimeoutException; a dismissed one OperationCanceledException.
        /// </summary>
        public Task<HttpResponseMessage> SendRequest(bool cancelPending = true)
        {
            return Send(DefaultTimeOut, cancelPending);
        }

        public Task<HttpResponseMessage> SendMediaRequest()
        {
            return Send(MediaTimeOut, true);
        }

        /// <summary>
        /// Cancels the send in progress, if any.
        /// </summary>
        public Outcome<bool, Exception> DismissRequest()
        {
            try
            {
                _cts?.Cancel();
                return new Outcome<bool, Exception>(true);
            }
            catch (Exception e)
            {
                return new Outcome<bool, Exception>(e);
            }
        }

        /// <summary>
        /// Releases the prepared request; the client stays usable for the next one.
        /// </summary>
        public void Dispose()
        {
            _request?.Dispose();
            _request = null;
        }

        private async Task<HttpResponseMessage> Send(TimeSpan timeout, bool cancelPending)
        {
            if (_request == null)
                throw new InvalidOperationException("No request prepared");
            if (cancelPending)
                DismissRequest();
            CancellationTokenSource dismiss = _cts = new CancellationTokenSource();
            using (CancellationTokenSource timer = new CancellationTokenSource(timeout))
            using (CancellationTokenSource linked = CancellationTokenSource.CreateLinkedTokenSource(dismiss.Token, timer.Token))
            {
                try
                {
                    return await _httpClient.SendAsync(_request, linked.Token);
                }
                catch (OperationCanceledException ex) when (timer.IsCancellationRequested && !dismiss.IsCancellationRequested)
                {
                    throw new TimeoutException(ex.Message, ex);
                }
            }
        }

        private Uri Resolve(string resource)
        {
            string baseUrl = Url ?? "";
            return new Uri(new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/"), resource ?? "");
        }

        private static MultipartFormDataContent FieldsContent(Dictionary<string, string> fields)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            if (fields != null)
                foreach (KeyValuePair<string, string> field in fields)
                    content.Add(new StringContent(field.Value ?? ""), field.Key);
            return content;
        }
    }
}
