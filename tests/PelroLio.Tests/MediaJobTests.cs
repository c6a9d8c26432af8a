/*
 * Sends and fetches media through the manager's MediaService against the shared BackEnd. It covers
 * base64 over HTTP, multipart upload with a resource listing, and FTP both as a list and one file
 * at a time. Files are written locally first, and FTP results are checked by reading the copies
 * that land under the fixture's FTP root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PelroLio.Managers;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    [Collection("back end")]
    public class MediaJobTests
    {
        readonly BackEnd backEnd;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test writes into its own temporary
        /// folder.
        /// </summary>
        readonly string folder = Directory.CreateTempSubdirectory("media").FullName;

        public MediaJobTests(BackEnd backEnd)
        {
            this.backEnd = backEnd;
        }

        static MediaService Media => RemoteDataManager.Instance.MediaServiceIstance;

        /// <summary>
        /// Writes the given text under name in the test's folder and returns a MediaModel for it,
        /// so what arrives can be compared with what was written.
        /// </summary>
        MediaModel Local(string name, string content)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return new MediaModel { Path = path };
        }

        /// <summary>
        /// Reads the file with the same name from ftpFolder under the FTP root, which is the copy
        /// the server received.
        /// </summary>
        string Landed(string ftpFolder, MediaModel media) => File.ReadAllText(Path.Combine(backEnd.FtpRoot, ftpFolder, Path.GetFileName(media.Path)));

        [Fact]
        public async Task Base64MediaSentWithBearerOrInfoComesBack()
        {
            var session = await backEnd.Login();

            // The last argument is true for one send and false for the other, matching bearer and
            // info in the test name. Both files are fetched back from /media with true and decoded
            // from base64 to the original text.
            var bearer = await Media.SendMediasViaHttpBase64(session, new List<MediaModel> { Local("pod-1.jpg", "signed") }, true);
            var info = await Media.SendMediasViaHttpBase64(session, new List<MediaModel> { Local("note-1.txt", "left at gate") }, false);
            var back = await Media.GetMediasViaHttpBase64(session, "pod-1.jpg", backEnd.Url + "/media", true);
            var backInfo = await Media.GetMediasViaHttpBase64(session, "note-1.txt", backEnd.Url + "/media", true);

            Assert.True(bearer.Success && info.Success);
            Assert.Equal("signed", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(back.Result.Data.Content)));
            Assert.Equal("left at gate", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(backInfo.Result.Data.Content)));
        }

        [Fact]
        public async Task MultiPartMediaAreListedAsResources()
        {
            var session = await backEnd.Login();

            var sent = await Media.SendMediasViaHttpMultiPart(session, new List<MediaModel> { Local("load-1.jpg", "jpg"), Local("ddt-1.pdf", "pdf") });
            // Three names are requested and the last was never sent, so Check is true, true,
            // false. The sent files come back typed image and document, and the missing one
            // carries ErrorCode 404.
            var resources = await Media.GetMediasResources(session, backEnd.Url + "/media/resources.php", new List<string> { "load-1.jpg", "ddt-1.pdf", "missing.jpg" });

            Assert.True(sent.Success && resources.Result.Success);
            Assert.Equal(new[] { true, true, false }, resources.Result.Data.Select(r => r.Check));
            Assert.Equal(("image", "document", "404"), (resources.Result.Data[0].Type, resources.Result.Data[1].Type, resources.Result.Data[2].ErrorCode));
        }

        [Fact]
        public async Task MediaListViaFtpLandsInTheFtpFolder()
        {
            var first = Local("ftp-list-1.jpg", "one");
            var second = Local("ftp-list-2.jpg", "two");

            var sent = await Media.SendMediaListViaFtp(new List<MediaModel> { first, second });

            // The error type is passed as the assertion message, so a failed FTP send shows its
            // kind.
            Assert.True(sent.Success, sent.Error?.Type.ToString());
            Assert.Equal(("one", "two"), (Landed("upload", first), Landed("upload", second)));
        }

        [Fact]
        public async Task SingleMediaViaFtpAndViaTheOlderRequest()
        {
            // A MediaRemote is built here rather than using the manager's service. The upload
            // folder's settings from backEnd.Ftp get their address pointed at the fixture's FTP
            // port for the older call.
            var remote = new MediaRemote(new Client(false, true), new FtpClient());
            var single = Local("ftp-single.jpg", "single");
            var older = Local("ftp-obs.jpg", "older");
            REM_FtpModel server = backEnd.Ftp("upload");
            server.SrvAddress = $"127.0.0.1:{backEnd.FtpPort}";

            var sent = await remote.SendMediaViaFtp(single);
            // SendMediaViaFtp_obs is not awaited: it returns its outcome directly and takes the
            // server settings as an argument. SendMediaViaFtp takes only the media.
            var sentOlder = remote.SendMediaViaFtp_obs(older, server);

            Assert.True(sent.Success && sentOlder.Success);
            Assert.Equal(("single", "older"), (Landed("upload", single), Landed("upload", older)));
        }
    }
}
