/*
 * Builds each service directly over a Client rather than through RemoteDataManager. Each test then
 * points it at a URL with no listener or at a one-shot HttpListener. Every test reads the error
 * type, or only the failure, from the returned Outcome; none expects an exception to escape the
 * call.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using PelroLio.Error;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    /// <summary>
    /// Failures of the calls: before any traffic, from the server, with no server, and of media.
    /// </summary>
    public class ErrorPathTests
    {
        static readonly SysInfoModel Session = new SysInfoModel { Token = "t", IdUser = "1001" };

        /// <summary>
        /// This is a property, so every read asks BackEnd.FreePort again. The tests expect nothing
        /// to be listening on that port when the call runs.
        /// </summary>
        static string NoServer => $"http://127.0.0.1:{BackEnd.FreePort()}/api/";

        /// <summary>
        /// The second DataService argument is null. The Client gets the given URL and a false flag.
        /// </summary>
        static DataService Data(string url) => new DataService(new DataRemote(new Client(url, false)), null);

        [Fact]
        public async Task InvalidSessionFailsAsAuthFailedBeforeAnyTraffic()
        {
            // The session has an IdUser but no Token. authFailed is expected, not nointernet, even
            // though the URL has no server.
            var mission = await Data(NoServer).GetMission(new SysInfoModel { IdUser = "1001" }, "M100");

            Assert.Equal(DataException.Types.authFailed, mission.Error.Type);
        }

        [Fact]
        public async Task ServerAnswering500GivesGeneric()
        {
            string url = $"http://127.0.0.1:{BackEnd.FreePort()}/api/";
            using var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // The handler is attached before the call, so the single request the listener accepts
            // gets status 500 and a closed response. Awaiting it afterwards lets a failure in the
            // handler surface.
            var answer = listener.GetContextAsync().ContinueWith(c => { c.Result.Response.StatusCode = 500; c.Result.Response.Close(); });

            var list = await Data(url).GetMissionList(Session);
            await answer;

            Assert.Equal(DataException.Types.generic, list.Error.Type);
        }

        [Fact]
        public async Task NoServerGivesNoInternetForLoginAndAFailedData()
        {
            // Login and data are held to different standards here. Login must report nointernet,
            // while the data call only has to fail.
            var login = await new LoginService(new LoginRemote(new Client(NoServer, false))).DoLogin(new SysInfoModel(), "1234");
            var list = await Data(NoServer).GetMissionList(Session);

            Assert.Equal(LoginException.Types.nointernet, login.Error.Type);
            Assert.False(list.Success);
        }

        [Fact]
        public async Task EmptyMediaListGivesEmptyDataAndAMissingFileInvalidData()
        {
            // Both failures are expected from the input alone, even though NoServer has no
            // listener. An empty list gives emptyData, and a path to a file that does not exist
            // gives invalidData.
            var media = new MediaRemote(new Client(NoServer, true), new FtpClient());

            var empty = await media.SendMediasViaHttpBase64(Session, new List<MediaModel>());
            var missing = await media.SendMediaViaFtp(new MediaModel { Path = "/no/such/photo.jpg" });

            Assert.Equal(MediaException.Types.emptyData, empty.Error.Type);
            Assert.Equal(MediaException.Types.invalidData, missing.Error.Type);
        }
    }
}
