/*
 * Uploads local files to an FTP server through FluentFTP's AsyncFtpClient, using connection
 * settings copied from static constants. The constructor builds the client only when an address is
 * set, and hooks a certificate check that accepts a server certificate only when it has no SSL
 * policy errors. SendMedia and SendMedias check their input and the IsValidFtpServer guard, then
 * connect, upload and disconnect, reporting success, upload failure or a caught exception as an
 * Outcome. One CancellationTokenSource is shared: DismissRequest cancels it, and
 * NewCancellationToken cancels it before replacing it with one that times out after 25 seconds.
 */
using FluentFTP;
using FluentFTP.Helpers;
using Newtonsoft.Json;
using PelroLio.Models;
using PelroLio.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PelroLio.Server
{
    public class FtpClient : IFtpClient
    {
        /// <summary>
        /// Static, so every instance shares these values, and internal code can reassign them
        /// before a client is constructed.
        /// </summary>
        internal static string ServerAddress = FtpClientConstants.FtpServerAddress;
        internal static int ServerPort = FtpClientConstants.FtpServerPort;
        internal static string ServerFolder = FtpClientConstants.FtpServerFolder;
        internal static string Username = FtpClientConstants.Username;
        internal static string Password = FtpClientConstants.Password;

        private CancellationTokenSource cts;
        /// <summary>
        /// The TimeSpan arguments are hours, minutes and seconds, giving a 25 second timeout.
        /// </summary>
        private TimeSpan DefaultTimeOut = new TimeSpan(0, 0, 25);
        /// <summary>
        /// Each read cancels the previous source through DismissRequest before swapping in a new
        /// one, so any older token handed out is cancelled.
        /// </summary>
        private CancellationToken NewCancellationToken
        {
            get
            {
                DismissRequest();
                cts = new CancellationTokenSource(DefaultTimeOut);
                return cts.Token;
            }
        }

        /// <summary>
        /// Checks only that a client was built and that address, username and password are
        /// non-blank; port and folder are not checked.
        /// </summary>
        public bool IsValidFtpServer { get { return _ftpClient != null && !string.IsNullOrWhiteSpace(ServerAddress) && !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password); } }
        AsyncFtpClient _ftpClient;

        #region Ctor
        public FtpClient()
        {
            try
            {
                // Created up front so DismissRequest has a source to cancel even before
                // NewCancellationToken is read.
                cts = new CancellationTokenSource(DefaultTimeOut);
                if (!string.IsNullOrWhiteSpace(ServerAddress))
                {
                    FtpConfig conf = new FtpConfig();
                    conf.ValidateAnyCertificate = false;
                    _ftpClient = new AsyncFtpClient(ServerAddress, Username, Password, ServerPort, conf, null);
                    // FluentFTP raises this event during TLS negotiation, and its Accept flag
                    // decides whether the connection proceeds.
                    _ftpClient.ValidateCertificate += new FtpSslValidation(_ftpClient_ValidateCertificate);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region SSL
        private void _ftpClient_ValidateCertificate(FluentFTP.Client.BaseClient.BaseFtpClient control, FtpSslValidationEventArgs e)
        {
            try
            {
                // Any chain or name error leaves Accept false, so the connection is refused.
                e.Accept = e.PolicyErrors == SslPolicyErrors.None;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Request Cancel
        /// <summary>
        /// Dismiss all requests being sent to the server.
        /// </summary>
        public Outcome<bool, Exception> DismissRequest()
        {
            try
            {
                // Cancelling does not replace cts, so after this call the same source stays
                // cancelled until NewCancellationToken creates another.
                if (cts != null && cts.Token != CancellationToken.None)
                {
                    // Tokens from a source are always cancelable; this check only guards the
                    // Cancel call.
                    if (cts.Token.CanBeCanceled)
                        cts.Cancel();
                }
                return new Outcome<bool, Exception>(true);
            }
            catch (Exception e)
            {
                return new Outcome<bool, Exception>(e);
            }
        }
        #endregion

        #region FTP Sender
        /// <summary>
        /// Send a media to a ftp server
        /// </summary>
        /// <param name="path">path object to send.</param>        
        /// <param name="newFilename">Finally Object file name    (ex: filename.ext)</param>
        /// <returns>Outcome of the upload.</returns>
        public async Task<Outcome<MediaModelResponse, MediaException>> SendMedia(string path, string newFilename = null)
        {
            try
            {
                // The local file is checked before the server settings, so a missing file is
                // reported as invalidData even when the endpoint is also unusable.
                if ((string.IsNullOrWhiteSpace(path) || !File.Exists(path)))
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.invalidData));
                else if (ServerAddress == null || !IsValidFtpServer)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.invalidEndPoint));
                else if (string.IsNullOrWhiteSpace(newFilename))
                    newFilename = Path.GetFileName(path);

                await _ftpClient.AutoConnect();
                // A folder without a leading slash gets one, so "media" becomes "/media" before
                // the file name is joined; with no folder the bare file name is used.
                string remotePath = string.IsNullOrWhiteSpace(ServerFolder) ? newFilename : Path.Combine((ServerFolder.StartsWith("/") ? ServerFolder : "/" + ServerFolder), newFilename);
                // Overwrite replaces an existing remote file, and false means the remote folder is
                // not created if it is missing.
                var status = await _ftpClient.UploadFile(path, remotePath, FtpRemoteExists.Overwrite, false);
                // Each call connects and disconnects; a throwing upload disconnects in the catch.
                await _ftpClient.Disconnect();
                // IsFailure comes from FluentFTP.Helpers and is true for a failed FtpStatus.
                if (status.IsFailure())
                {
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.ftpError));
                }

                return new Outcome<MediaModelResponse, MediaException>(new MediaModelResponse());
            }
            catch (Exception e)
            {
                if (_ftpClient != null)
                    await _ftpClient.Disconnect();
                return new Outcome<MediaModelResponse, MediaException>(new MediaException(e));
            }
        }
        public async Task<Outcome<MediaModelResponse, MediaException>> SendMedias(IEnumerable<string> paths)
        {
            try
            {
                // Count() enumerates the sequence, and UploadFiles below enumerates it again.
                if (paths == null || paths.Count() == 0)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.emptyData));
                else if (ServerAddress == null || !IsValidFtpServer)
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.invalidEndPoint));

                await _ftpClient.AutoConnect();
                // Unlike SendMedia, the folder is passed as it stands, and "." targets the current
                // remote directory when none is set.
                var results = await _ftpClient.UploadFiles(paths, (string.IsNullOrWhiteSpace(ServerFolder) ? "." : ServerFolder));
                await _ftpClient.Disconnect();
                // A null result list counts as success; any single failed file turns the whole
                // call into an ftpError.
                if (results != null && results.Any(r => r.IsFailed))
                {
                    return new Outcome<MediaModelResponse, MediaException>(new MediaException(MediaException.Types.ftpError));
                }

                return new Outcome<MediaModelResponse, MediaException>(new MediaModelResponse());
            }
            catch (Exception e)
            {
                if (_ftpClient != null)
                    await _ftpClient.Disconnect();
                return new Outcome<MediaModelResponse, MediaException>(new MediaException(e));
            }
        }
        #endregion
    }

    /// <summary>
    /// FtpClient copies these values into its static fields when the class is first initialized, so
    /// later changes to FtpClient's fields do not touch them.
    /// </summary>
    public static class FtpClientConstants
    {
        public static readonly string FtpServerAddress = "";
        public static readonly int FtpServerPort = 0;
        public static readonly string FtpServerFolder = "";
        public static readonly string Username = "";
        public static readonly string Password = "";
    }
}
