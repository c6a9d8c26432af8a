/*
 * Wraps an injected login service, forwarding PIN login and endpoint lookup and returning its
 * tasks with LoginException as the failure type.
 */
using PelroLio.Error;
using PelroLio.Models;
using System.Threading.Tasks;

namespace PelroLio.Server {
    public class LoginService {
        private ILoginService _loginService;

        public LoginService () {

        }

        public LoginService(ILoginService loginService){
            _loginService = loginService;
        }

        /// <summary>
        /// idCompany is optional and is forwarded as null when left out. GetEndpoint, unlike this
        /// method, needs no SysInfoModel.
        /// </summary>
        public Task<Outcome<LoginModelResponse, LoginException>> DoLogin(SysInfoModel info, string pin, string idCompany = null) {
            return _loginService.DoLogin(info, pin, idCompany);
        }

        public Task<Outcome<GetEndpointModelResponse, LoginException>> GetEndpoint(string pin,  string idCompany){
            return _loginService.GetEndpoint(pin, idCompany);
        }
    }
}
