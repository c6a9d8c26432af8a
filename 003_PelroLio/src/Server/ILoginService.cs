/*
 * Login calls that report failures as LoginException: DoLogin authenticates with a PIN and an
 * optional company, and GetEndpoint looks up an endpoint.
 */
using System;
using System.Threading.Tasks;
using PelroLio.Models;
using PelroLio.Error;

namespace PelroLio.Server
{
    public interface ILoginService
    {
        Task<Outcome<LoginModelResponse, LoginException>> DoLogin(SysInfoModel info, string pin, String idCompany = null);

        Task<Outcome<GetEndpointModelResponse, LoginException>> GetEndpoint(String pin, String idCompany);
    }
}
