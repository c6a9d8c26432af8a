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
        private static RemoteDataManager instance;

        /// <summary>
        /// True while the login and data clients point at the backup server.
        /// </summary>
        public static bool BkApiActivated { get; private set; }

        private Client lc { get; set; }
        private Client dc { get; set; }
        private Client mc { get; set; }
        private Client fv { get; set; }
        private FtpClient ftp { get; set; }

        public LoginService LoginService { get; private set; }

        public DataService DataService { get; private set; }

        public MediaService MediaServiceIstance { get; private set; }

        public String CurrentApiUrl => dc?.Url;
        public String CurrentMediaUrl => mc?.Url;

        public void DismissAll()
        {
            lc.DismissRequest();
            dc.DismissRequest();
            fv.DismissRequest();
        }

        public void DismissDatacService()
        {
            dc.DismissRequest();
        }

        private RemoteDataManager()
        {
            lc = new Client(false, false);
            dc = new Client(false, false);
            fv = new Client(true, false);
            ftp = new FtpClient();
            LoginService = new LoginService(new LoginRemote(lc));
            DataService = new DataService(new DataRemote(dc), new FileVersionServiceRemote(fv));
            // A configured, non-blank media URL takes precedence over the default media client.
            if (!string.IsNullOrWhiteSpace(MediaService.SendMediaServiceUrl))
            {
                mc = new Client(MediaService.SendMediaServiceUrl, true);
            }
            else
            {
                mc = new Client(false, true);
            }
            MediaServiceIstance = new MediaService(new MediaRemote(mc, this.ftp));
        }

        public bool FtpServerConfigured => this.ftp != null && this.ftp.IsValidFtpServer;

        public static void NewInstance()
        {
            instance = new RemoteDataManager();
        }
        /// <summary>
        /// Does nothing when the URL is unchanged. A blank URL falls back to the default media
        /// client.
        /// </summary>
        public void NewMediaService(string newUrl)
        {
            if (newUrl != MediaService.SendMediaServiceUrl)
            {
                MediaService.SendMediaServiceUrl = newUrl;
                if (!string.IsNullOrWhiteSpace(MediaService.SendMediaServiceUrl))
                {
                    mc = new Client(MediaService.SendMediaServiceUrl, true);
                }
                else
                {
                    mc = new Client(false, true);
                }
                // With no instance yet, a full manager is built instead of only the media service.
                if (instance != null)
                    MediaServiceIstance = new MediaService(new MediaRemote(mc, this.ftp));
                else
                    instance = new RemoteDataManager();
            }

        }

        /// <summary>
        /// A null model clears only the server address. A missing port becomes 0. The manager is
        /// then rebuilt, so every client and service is created again.
        /// </summary>
        public static void NewFtpInstance(REM_FtpModel ftp)
        {
            if (ftp != null)
            {
                FtpClient.ServerAddress = ftp.SrvAddress;
                FtpClient.Username = ftp.Username;
                FtpClient.Password = ftp.Password;
                FtpClient.ServerPort = ftp.SrvPort.HasValue ? ftp.SrvPort.Value : 0;
                FtpClient.ServerFolder = ftp.Folder;
            }
            else
            {
                FtpClient.ServerAddress = null;
            }

            instance = new RemoteDataManager();
        }

        /// <summary>
        /// Created on first access. NewInstance and NewFtpInstance replace it.
        /// </summary>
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
        /// Returns true when the main API answers, false when it does not and a backup URL is set,
        /// and null if the check throws. With no backup URL it skips probing and reports the last
        /// state.
        /// </summary>
        public async Task<bool?> CheckServerAvailable()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Client.BackupBaseUrl))
                {
                    bool _BkApiActivated = BkApiActivated;
                    BkApiActivated = false; //test main baseurl

                    if (!await IsAvailable(ClientConstants.BaseEndpoint.BaseApi))
                    {
                        BkApiActivated = true;
                    }

                    // Clients are switched only when the state actually changes, so repeated
                    // checks with the same result leave them untouched.
                    if (BkApiActivated != _BkApiActivated)
                    {
                        // Only the login and data clients follow the backup switch.
                        lc.SetBackup(BkApiActivated);
                        dc.SetBackup(BkApiActivated);
                    }
                }
                return !BkApiActivated;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Waits at most 5 seconds. A timeout, cancellation or non-success status counts as
        /// unavailable. Any other exception counts as available.
        /// </summary>
        private async Task<bool> IsAvailable(string url)
        {
            CancellationTokenSource source = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Head, url);
                    var response = await client.SendAsync(request, source.Token);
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
