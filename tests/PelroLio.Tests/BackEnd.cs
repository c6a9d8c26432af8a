/*
 * Starts the back-end web application in this process and a pyftpdlib FTP server as a child
 * process, each on a loopback port found free. It points the client's static endpoints and FTP
 * settings at them. As an xUnit collection fixture it is created once for all classes in the "back
 * end" collection. Those classes share one server, its data and the same FTP folder, and Login
 * gives each test a session for a driver PIN.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using PelroLio.Managers;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    /// <summary>
    /// The back end stand-in in this process and Debian's pyftpdlib, each on a free loopback port;
    /// the client's URLs and FTP settings point at them.
    /// </summary>
    public sealed class BackEnd : IAsyncLifetime
    {
        WebApplication app;
        Process ftp;

        public string Url { get; private set; }
        public int FtpPort { get; private set; }
        public string FtpRoot { get; } = Directory.CreateTempSubdirectory("ftp").FullName;

        public static int FreePort()
        {
            // Binding to port 0 lets the OS pick a free port, which is read back and then released
            // for the server to take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public async Task InitializeAsync()
        {
            Url = $"http://127.0.0.1:{FreePort()}";
            app = Backend.Create(new[] { "--urls", Url });
            await app.StartAsync();
            ClientConstants.BaseEndpoint.BaseApi = Url + "/api/";
            ClientConstants.BaseEndpoint.FileVersionApi = Url + "/version/";
            ClientConstants.BaseEndpoint.MediaApi = Url + "/media/";

            FtpPort = FreePort();
            Directory.CreateDirectory(Path.Combine(FtpRoot, "upload"));
            ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {FtpPort} -w -d {FtpRoot} -u driver -P secret") { RedirectStandardError = true });
            // Standard error is redirected and drained into an empty handler so the child never
            // blocks on a full pipe.
            ftp.ErrorDataReceived += (s, e) => { };
            ftp.BeginErrorReadLine();
            // Waits for the FTP port to accept connections, with up to 100 retries 100 ms apart,
            // about ten seconds in all. A failure on the last try is no longer caught and fails
            // the fixture.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    using var client = new TcpClient();
                    await client.ConnectAsync(IPAddress.Loopback, FtpPort);
                    break;
                }
                catch (SocketException) when (tries < 100)
                {
                    await Task.Delay(100);
                }
            }
            // Points the client at the upload folder created above as its default FTP target.
            UseFtp("upload");
        }

        public Task DisposeAsync()
        {
            ftp?.Kill();
            return app.StopAsync();
        }

        public REM_FtpModel Ftp(string folder) => new REM_FtpModel { SrvAddress = "127.0.0.1", SrvPort = FtpPort, Username = "driver", Password = "secret", Folder = folder };

        public void UseFtp(string folder) => RemoteDataManager.NewFtpInstance(Ftp(folder));

        /// <summary>
        /// The session of a driver logged in with this PIN.
        /// </summary>
        public async Task<SysInfoModel> Login(string pin = "1234")
        {
            var login = await RemoteDataManager.Instance.LoginService.DoLogin(new SysInfoModel { Platform = "android", AppVersion = "3.2.0" }, pin);
            REM_LoginModel user = login.Result.Data;
            return new SysInfoModel { Token = user.Token, IdUser = user.IDTrackUser, IdDb = user.IDDb, TokenExpiry = user.TokenExpiry, Platform = "android" };
        }
    }

    [CollectionDefinition("back end")]
    public class BackEndCollection : ICollectionFixture<BackEnd>
    {
    }
}
