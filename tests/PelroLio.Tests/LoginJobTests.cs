/*
 * Drives the manager's LoginService and a separate LoginRemote against the shared BackEnd: PIN
 * login, endpoint lookup by PIN and company code, and token checks. Results are read at two
 * levels. Outcome.Success reports whether the call went through, and Result.Success reports the
 * server's answer, so an unknown PIN is a successful call carrying a failed result.
 */
using System.Threading.Tasks;
using PelroLio.Managers;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    [Collection("back end")]
    public class LoginJobTests
    {
        readonly BackEnd backEnd;

        public LoginJobTests(BackEnd backEnd)
        {
            this.backEnd = backEnd;
        }

        LoginService Login => RemoteDataManager.Instance.LoginService;

        [Fact]
        public async Task KnownPinGetsATokenAndTheUsersData()
        {
            // The third argument selects the company. The returned user id and company must match
            // that company's record, and the token must be non-empty.
            var login = await Login.DoLogin(new SysInfoModel(), "5678", "SUD");

            Assert.True(login.Success && login.Result.Success);
            Assert.Equal(("1002", "Luca Bianchi", "Logistica Sud"), (login.Result.Data.IDTrackUser, login.Result.Data.Name, login.Result.Data.CompanyDescription));
            Assert.False(string.IsNullOrWhiteSpace(login.Result.Data.Token));
        }

        [Fact]
        public async Task UnknownPinGetsTheServersError()
        {
            var login = await Login.DoLogin(new SysInfoModel(), "0000");

            Assert.True(login.Success);
            Assert.False(login.Result.Success);
            // The server's own error text is passed through in Data.Error.
            Assert.Equal("PIN non valido", login.Result.Data.Error);
        }

        [Fact]
        public async Task GetEndpointGivesTheCompanysApi()
        {
            // The same PIN gets an endpoint for one company code but not for another, so the
            // lookup depends on the pair.
            var endpoint = await Login.GetEndpoint("1234", "NORD");
            var unknown = await Login.GetEndpoint("1234", "SUD");

            Assert.Equal(backEnd.Url + "/api/", endpoint.Result.Data.Endpoint);
            Assert.False(unknown.Result.Success);
        }

        [Fact]
        public async Task CheckTokenKnowsTheTokensIssued()
        {
            SysInfoModel session = await backEnd.Login();
            // The Client is built from two false flags instead of a URL. The same session object
            // is checked twice, with its token replaced in between, so only a token the back end
            // issued passes.
            var remote = new LoginRemote(new Client(false, false));

            var valid = await remote.CheckToken(session);
            session.Token = "forged";
            var forged = await remote.CheckToken(session);

            Assert.True(valid.Result.Success);
            Assert.False(forged.Result.Success);
        }
    }
}
