/*
 * Runs the client's data service against the shared back end. Each test logs in for a session,
 * calls one endpoint and checks the result, often by reading the mission back. Tests in one xUnit
 * collection run one at a time, and here they share the server's data, so documents changed by one
 * test stay visible to the rest. Several checks rebuild request models under a time zone five
 * hours west of UTC to check the offset string each one stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PelroLio.Managers;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    [Collection("back end")]
    public class DataJobTests
    {
        readonly BackEnd backEnd;

        public DataJobTests(BackEnd backEnd)
        {
            this.backEnd = backEnd;
        }

        static DataService Data => RemoteDataManager.Instance.DataService;

        /// <summary>
        /// Builds a request with one delivery event that puts a document into a state, using a
        /// fixed date and time.
        /// </summary>
        static DeliveryStatesModelRequest Event(SysInfoModel session, string document, string state) =>
            new DeliveryStatesModelRequest(session, new List<DeliveryEventModel> { new DeliveryEventModel { IDDocumento = document, IDStato = state, Date = "20261214", Time = "101500" } });

        /// <summary>
        /// Searches every destination of the mission; Single fails if the document is absent or
        /// appears twice.
        /// </summary>
        static async Task<REM_DocumentoModel> Document(SysInfoModel session, string mission, string document)
        {
            var read = await Data.GetMission(session, mission);
            return read.Result.Data.MissionInfo.Destinations.SelectMany(s => s.Documents).Single(d => d.IDDocumento == document);
        }

        /// <summary>
        /// What build gives on a device five hours west of UTC.
        /// </summary>
        static T WestOfUtc<T>(Func<T> build)
        {
            // Etc/GMT+5 follows the tz database's inverted sign and means UTC-5. Clearing the
            // cached data makes TimeZoneInfo.Local read the new TZ. The finally block restores the
            // old value, which removes the variable if it was unset.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT+5");
            TimeZoneInfo.ClearCachedData();
            try
            {
                return build();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public async Task GetParametersSendsTheUserSettings()
        {
            var session = await backEnd.Login();

            // The settings dictionary is expected back as JSON in AppSettings, alongside the
            // default medium image quality and the raw response text.
            var parameters = await Data.GetParameters(session, "M100", new Dictionary<string, string> { ["theme"] = "dark" });

            Assert.True(parameters.Result.Success);
            Assert.Equal("dark", (string)JObject.Parse(parameters.Result.Data.AppSettings)["theme"]);
            Assert.Equal(EN_IMAGE_QUALITY.med, parameters.Result.Data.ImageQuality);
            Assert.Contains("\"response\"", parameters.Result.ParameterString);
        }

        [Fact]
        public async Task GetMissionReadsTheDriversMissionOnly()
        {
            var session = await backEnd.Login();

            var mine = await Data.GetMission(session, "M100");
            // Reading a mission outside this driver's list must fail.
            var others = await Data.GetMission(session, "M200");

            Assert.True(mine.Result.MissionOk);
            Assert.Equal(new[] { "S1", "S2" }, mine.Result.Data.MissionInfo.Destinations.Select(s => s.IDDestination));
            Assert.False(others.Result.Success);
        }

        [Fact]
        public async Task GetMissionListListsTheDriversMissions()
        {
            var list = await Data.GetMissionList(await backEnd.Login());

            Assert.True(list.Result.MissionListOk);
            Assert.Equal(new[] { "M100", "M101" }, list.Result.Data.MissionList.Select(m => m.IDMission));
            Assert.Equal(("Milano", "Bergamo"), (list.Result.Data.MissionList[0].From, list.Result.Data.MissionList[0].To));
        }

        [Fact]
        public async Task GetTranslationsOfALanguage()
        {
            var translations = await Data.GetTranslations(await backEnd.Login(), "en");

            Assert.True(translations.Result.Success);
            Assert.Equal("Sign in", translations.Result.Data.Translations["login"]["enter"]);
            Assert.Equal(new[] { "it", "en" }, translations.Result.Data.Languages.Select(l => l.Code));
        }

        [Fact]
        public async Task DeliveryStatesAreReadBackWithTheMission()
        {
            var session = await backEnd.Login();

            // D4 is read from M101, which the reset test below does not touch, so that test cannot
            // clear the state read back here.
            var sent = await Data.SendDeliveryStates(Event(session, "D4", "CAR"));

            Assert.True(sent.Result.Success);
            Assert.Equal("CAR", (await Document(session, "M101", "D4")).IDStato);
        }

        [Fact]
        public async Task ResetMissionAndResetDocumentRemoveWhatWasSent()
        {
            var session = await backEnd.Login();
            await Data.SendDeliveryStates(Event(session, "D2", "CON"));
            await Data.SendDeliveryStates(Event(session, "D3", "CON"));

            // Resetting D2 clears only its own state, and D3 keeps CON; resetting mission M100
            // then clears D3 as well. The document reset returns the mission, where D2 sits in the
            // second destination.
            var document = await Data.ResetDocument(session, "D2");
            string d3AfterDocumentReset = (await Document(session, "M100", "D3")).IDStato;
            var mission = await Data.ResetMission(session, "M100");

            Assert.True(document.Result.Success && mission.Result.Success);
            Assert.Null(document.Result.Data.MissionInfo.Destinations[1].Documents.Single(d => d.IDDocumento == "D2").IDStato);
            Assert.Equal("CON", d3AfterDocumentReset);
            Assert.Null((await Document(session, "M100", "D3")).IDStato);
        }

        [Fact]
        public async Task SendCheckListIsAccepted()
        {
            var session = await backEnd.Login();
            var checks = new List<CheckListModel> { new CheckListModel { ID = "tyres", Value = "ok", TagTypeFlag = "YESNO" } };

            var sent = await Data.SendCheckList(new CheckListModelRequest(session, checks, 45.46, 9.19, "M100", null));

            Assert.True(sent.Result.Success);
            // Five hours west of UTC the request stores -050000: a sign, then hours, minutes and
            // seconds.
            Assert.Equal("-050000", WestOfUtc(() => new CheckListModelRequest(session, checks, 45.46, 9.19, "M100", null)).Data.UtcOffset);
        }

        [Fact]
        public async Task DistanceMatrixComputesTheDistanceBetweenThePoints()
        {
            // The range brackets about 46 km, the great-circle distance between these two points.
            var matrix = await Data.GetDistanceMatrix(await backEnd.Login(), new[] { 45.4642, 9.19 }, new[] { 45.6693, 9.7041 });

            Assert.True(matrix.Result.Success);
            Assert.InRange(matrix.Result.Data.Distance.Value, 45500, 46500);
            Assert.InRange(matrix.Result.Data.Time.Value, 54, 56);
        }

        [Fact]
        public async Task EtaGivesEachStopFromThePositionOn()
        {
            var eta = await Data.GetEta(await backEnd.Login(), new[] { 45.4642, 9.19 }, "M100");

            Assert.True(eta.Result.Success);
            Assert.Equal(new[] { "S1", "S2" }, eta.Result.Data.Destinations.Select(d => d.IDDestination));
            // The first stop is expected at distance zero from this position, and the second about
            // 46 km away, as in the distance matrix test.
            Assert.Equal(0, eta.Result.Data.Destinations[0].Distance);
            Assert.InRange(eta.Result.Data.Destinations[1].Distance.Value, 45500, 46500);
        }

        [Fact]
        public async Task LogsDebugsAndPositionsAreAccepted()
        {
            var session = await backEnd.Login();

            var logs = await Data.SendLogs(session, new List<LogInfo> { new LogInfo("START", DateTime.Now, "app started") });
            var debugs = await Data.SendDebugs(session, new List<DebugInfo> { new DebugInfo("GPS", DateTime.Now, "fix", session.IdUser, null) });
            var positions = await Data.SendPosition(session, new List<PositionInfo> { new PositionInfo(45.46, 9.19, "M100", DateTimeOffset.Now, null) });

            Assert.True(logs.Success && debugs.Success && positions.Success);
            // Both a fixed past time and a fix taken 30 minutes earlier still store the device's
            // current offset, -050000.
            var log = WestOfUtc(() => new LogInfo("START", new DateTime(2026, 12, 14, 15, 4, 5)));
            var oldFix = WestOfUtc(() => new PositionInfo(45.46, 9.19, "M100", DateTimeOffset.Now.AddMinutes(-30), null));
            Assert.Equal(("-050000", "-050000"), (log.UtcOffset, oldFix.UtcOffset));
        }

        [Fact]
        public async Task MessagePutIsReadWithItsNewState()
        {
            var session = await backEnd.Login();

            // A message that has just been put reads back as unread. After state "1" is sent for
            // its ID, it reads as read, with the reader's name set.
            await Data.PutMessages(session, new List<REM_NewMessage> { new REM_NewMessage("Arrivo alle 10", DateTime.Now, null, null) });
            var put = (await Data.GetMessages(session)).Result.Data.Messages.Single(m => m.Message == "Arrivo alle 10");
            await Data.PutMessagesStatus(session, new List<REM_MessageState> { new REM_MessageState(put.IDMessage, "1", DateTime.Now, null, null) });
            var read = (await Data.GetMessages(session)).Result.Data.Messages.Single(m => m.IDMessage == put.IDMessage);

            Assert.Equal(EN_MESSAGE_STATE.TOREAD, put.STATE);
            Assert.Equal(EN_MESSAGE_STATE.READ, read.STATE);
            Assert.Equal("Mario Rossi", read.ReadUser);
            Assert.Equal(("-050000", "-050000"), WestOfUtc(() => (new REM_NewMessage("Arrivo", DateTime.Now, null, null).UtcOffset, new REM_MessageState("1", "1", DateTime.Now, null, null).UtcOffset)));
        }

        [Fact]
        public async Task PutOrderReordersTheDocuments()
        {
            var session = await backEnd.Login();

            // Setting order 1 for D3 reads back as the string "1".
            var put = await Data.PutOrder(session, new List<IdDeliveryDocOrd> { new IdDeliveryDocOrd { IDDelivery = "G2", IDDocumento = "D3", Ordinamento = 1 } });

            Assert.True(put.Result.Success);
            Assert.Equal("1", (await Document(session, "M100", "D3")).Ordinamento);
        }

        [Fact]
        public async Task GetVersionListsTheVersionsNewestFirst()
        {
            // Versions need no session, so a new client is used directly rather than the logged-in
            // data service.
            var versions = await new DataRemote(new Client(false, false)).GetVersion();

            Assert.Equal("OK", versions.Result.Response);
            Assert.Equal((320, true), (versions.Result.LastAndVersion.Build, versions.Result.LastAndVersion.Mandatory));
            Assert.Equal("3.1.1", versions.Result.LastIosVersion.Version);
        }

        [Fact]
        public async Task TestZipRouteLinksTheStopsByTheirCoordinates()
        {
            var route = await Data.GetTestZipJson();

            // With a single leg, the route's total distance equals that leg's distance.
            REM_RouteLeg leg = Assert.Single(route.Result.Legs);
            Assert.Equal((45.4642, 9.7041), (leg.FromLat, leg.ToLon));
            Assert.Equal(leg.Distance.Distance, route.Result.TotalDistanceMeters);
        }

        [Fact]
        public async Task TestReachesTheServer()
        {
            var test = await Data.Test();

            Assert.Equal("OK", test.Result);
        }
    }
}
