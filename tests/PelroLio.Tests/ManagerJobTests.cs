/*
 * Changes process-wide endpoint settings and the RemoteDataManager singleton. It then checks that
 * the manager falls back to a backup API and comes back, re-points media at a new URL, and swaps
 * or clears the FTP server. Because the other back end tests share RemoteDataManager.Instance,
 * each test restores what it changed in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PelroLio.Error;
using PelroLio.Managers;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    [Collection("back end")]
    public class ManagerJobTests
    {
        readonly BackEnd backEnd;

        public ManagerJobTests(BackEnd backEnd)
        {
            this.backEnd = backEnd;
        }

        [Fact]
        public async Task CheckServerAvailableSwitchesToTheBackupAndBack()
        {
            // A TcpListener on a free loopback port accepts connections but never answers HTTP, so
            // the main API looks silent rather than refusing the connection.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // The original BaseApi is kept so finally can put it back. The backup is the fixture's
            // real API.
            string main = ClientConstants.BaseEndpoint.BaseApi, backup = backEnd.Url + "/api/";
            try
            {
                ClientConstants.BaseEndpoint.BaseApi = $"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}/api/";
                Client.BackupBaseUrl = backup;
                // Instance is rebuilt after the URLs change, so the manager used below starts from
                // the silent main URL and the backup.
                RemoteDataManager.NewInstance();
                RemoteDataManager manager = RemoteDataManager.Instance;

                // While main is silent, the check reports false, the manager works on the backup,
                // and login succeeds there. Once BaseApi is restored, the check reports true and
                // CurrentApiUrl returns to main.
                bool? whileSilent = await manager.CheckServerAvailable();
                string usedWhileSilent = manager.CurrentApiUrl;
                var login = await manager.LoginService.DoLogin(new SysInfoModel(), "1234");
                ClientConstants.BaseEndpoint.BaseApi = main;
                bool? answering = await manager.CheckServerAvailable();

                Assert.False(whileSilent);
                Assert.Equal(backup, usedWhileSilent);
                Assert.True(login.Result.Success);
                Assert.True(answering);
                Assert.Equal(main, manager.CurrentApiUrl);
            }
            finally
            {
                // Resetting BaseApi and clearing BackupBaseUrl keeps the altered endpoints out of
                // later tests, even when an assertion fails.
                ClientConstants.BaseEndpoint.BaseApi = main;
                Client.BackupBaseUrl = null;
                silent.Stop();
            }
        }

        [Fact]
        public async Task NewMediaServicePointsMediaAtTheNewUrl()
        {
            string moved = backEnd.Url + "/media";
            // The local file to upload is written into the fixture's FTP root.
            File.WriteAllText(Path.Combine(backEnd.FtpRoot, "moved.jpg"), "moved");
            try
            {
                // After NewMediaService, the base64 upload goes to /media on the back end.
                // CurrentMediaUrl must report that URL.
                RemoteDataManager.Instance.NewMediaService(moved);
                var sent = await RemoteDataManager.Instance.MediaServiceIstance.SendMediasViaHttpBase64(await backEnd.Login(), new List<MediaModel> { new MediaModel { Path = Path.Combine(backEnd.FtpRoot, "moved.jpg") } }, true);

                Assert.Equal(moved, RemoteDataManager.Instance.CurrentMediaUrl);
                Assert.True(sent.Success);
            }
            finally
            {
                // It is called with null in finally, whatever the assertions did.
                RemoteDataManager.Instance.NewMediaService(null);
            }
        }

        [Fact]
        public async Task NewFtpInstanceChangesTheFtpServerUsed()
        {
            string path = Path.Combine(Directory.CreateTempSubdirectory("ftp-switch").FullName, "switch.jpg");
            File.WriteAllText(path, "switch");
            var medias = new List<MediaModel> { new MediaModel { Path = path } };
            try
            {
                // UseFtp points the fixture at folder other, and the file must land in that folder
                // under the FTP root.
                backEnd.UseFtp("other");
                var toOther = await RemoteDataManager.Instance.MediaServiceIstance.SendMediaListViaFtp(medias);
                // With NewFtpInstance(null), FtpServerConfigured must be false and the next FTP
                // send must fail with invalidEndPoint.
                RemoteDataManager.NewFtpInstance(null);
                var unconfigured = await RemoteDataManager.Instance.MediaServiceIstance.SendMediaListViaFtp(medias);

                Assert.True(toOther.Success);
                Assert.Equal("switch", File.ReadAllText(Path.Combine(backEnd.FtpRoot, "other", "switch.jpg")));
                Assert.False(RemoteDataManager.Instance.FtpServerConfigured);
                Assert.Equal(MediaException.Types.invalidEndPoint, unconfigured.Error.Type);
            }
            finally
            {
                // The fixture is switched back to upload, the folder MediaJobTests reads results
                // from.
                backEnd.UseFtp("upload");
            }
        }
    }
}
