/*
 * Keeps one shared RemoteDataManager that builds Client objects for login, data, file-version and
 * media calls, plus an FtpClient, and wraps them in the LoginService, DataService and MediaService
 * exposed to callers. The constructor reads static settings (MediaService.SendMediaServiceUrl and
 * the static FtpClient fields), so NewFtpInstance and NewInstance change those settings first and
 * then replace the instance. NewMediaService rebuilds only the media client. CheckServerAvailable
 * sends a HEAD request to the main API and, when a backup URL exists, switches the login and data
 * clients to it.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using PelroLio.Models;
using PelroLio.Server;
using PelroLio.Error;

namespace PelroLio.Managers
{
    public class RemoteDataManager
    {
        /// <summary>
        /// Shared instance, created lazily by Instance or replaced by NewInstance, NewFtpInstance
        /// and NewMediaService.
        /// </summary>
        private static RemoteDataManager instance;

        /// <summary>
        /// Static, so the value outlives instance replacement and is readable without an instance.
        /// </summary>
        public static bool BkApiActivated { get; private set; }

        private Client loginClient { get; set; }
        private Client dataClient { get; set; }
        private Client mediaClient { get; set; }
        private Client fileVersionClient { get; set; }
        private FtpClient ftpClient { get; set; }

        public LoginService LoginService { get; private set; }

        public DataService DataService { get; private set; }

        public MediaService MediaServiceIstance { get; private set; }

        public String CurrentApiUrl => dataClient?.Url;
        public String CurrentMediaUrl => mediaClient?.Url;

        /// <summary>
        /// Cancels pending requests on the login, data and file-version clients; the media client
        /// is not dismissed.
        /// </summary>
        public void DismissAll()
        {
            loginClient.DismissRequest();
            dataClient.DismissRequest();
            fileVersionClient.DismissRequest();
        }

        public void DismissDatacService()
        {
            dataClient.DismissRequest();
        }

        private RemoteDataManager()
        {
            loginClient = new Client(false, false);
            dataClient = new Client(false, false);
            fileVersionClient = new Client(true, false);
            ftpClient = new FtpClient();
            LoginService = new LoginService(new LoginRemote(loginClient));
            DataService = new DataService(new DataRemote(dataClient), new FileVersionServiceRemote(fileVersionClient));
            // A null, empty or whitespace URL such as " " falls to the Client(false, true) branch.
            if (!string.IsNullOrWhiteSpace(MediaService.SendMediaServiceUrl))
            {
                mediaClient = new Client(MediaService.SendMediaServiceUrl, true);
            }
            else
            {
                mediaClient = new Client(false, true);
            }
            MediaServiceIstance = new MediaService(new MediaRemote(mediaClient, this.ftpClient));
        }

        public bool FtpServerConfigured => this.ftpClient != null && this.ftpClient.IsValidFtpServer;

        public static void NewInstance()
        {
            instance = new RemoteDataManager();
        }
        /// <summary>
        /// Rebuilds only when the URL differs; passing the current URL again changes nothing.
        /// </summary>
        public void NewMediaService(string newUrl)
        {
            if (newUrl != MediaService.SendMediaServiceUrl)
            {
                // Stored statically, so any later construction also uses this URL.
                MediaService.SendMediaServiceUrl = newUrl;
                if (!string.IsNullOrWhiteSpace(MediaService.SendMediaServiceUrl))
                {
                    mediaClient = new Client(MediaService.SendMediaServiceUrl, true);
                }
                else
                {
                    mediaClient = new Client(false, true);
                }
                if (instance != null)
                    MediaServiceIstance = new MediaService(new MediaRemote(mediaClient, this.ftpClient));
                else
                    instance = new RemoteDataManager();
            }

        }

        /// <summary>
        /// Writes the static FtpClient settings before rebuilding, so the new instance is
        /// constructed after they change.
        /// </summary>
        public static void NewFtpInstance(REM_FtpModel ftp)
        {
            if (ftp != null)
            {
                FtpClient.ServerAddress = ftp.SrvAddress;
                FtpClient.Username = ftp.Username;
                FtpClient.Password = ftp.Password;
                // A missing port becomes 0.
                FtpClient.ServerPort = ftp.SrvPort.HasValue ? ftp.SrvPort.Value : 0;
                FtpClient.ServerFolder = ftp.Folder;
            }
            else
            {
                // Only the address is cleared; username, password, port and folder keep their
                // previous values.
                FtpClient.ServerAddress = null;
            }

            instance = new RemoteDataManager();
        }

        public static RemoteDataManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RemoteDataManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns true while the main API is in use, false once the backup is active, and null if
        /// an exception escapes. Without a backup URL it returns the negation of the current flag,
        /// true at startup.
        /// </summary>
        public async Task<bool?> CheckServerAvailable()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Client.BackupBaseUrl))
                {
                    bool wasBkApiActivated = BkApiActivated;
                    // Reset before probing so that a main API that is reachable again switches the
                    // clients back.
                    BkApiActivated = false; //test main baseurl

                    if (!await IsAvailable(ClientConstants.BaseEndpoint.BaseApi))
                    {
                        BkApiActivated = true;
                    }

                    // SetBackup is called only when the state flips, not on every check.
                    if (BkApiActivated != wasBkApiActivated)
                    {
                        loginClient.SetBackup(BkApiActivated);
                        dataClient.SetBackup(BkApiActivated);
                    }
                }
                return !BkApiActivated;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private async Task<bool> IsAvailable(string url)
        {
            // The probe is cancelled after 5 seconds; a cancellation surfaces as
            // OperationCanceledException and yields false.
            CancellationTokenSource source = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Head, url);
                    var response = await client.SendAsync(request, source.Token);
                    // Any non-2xx reply, e.g. 404 or 503, counts as unavailable.
                    if (response.IsSuccessStatusCode)
                    {
                        response.Dispose();
                        return true;
                    }
                    response.Dispose();
                    return false;
                }
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
