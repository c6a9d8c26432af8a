/*
 * Two-step HTTP client: PrepareRequest sets the method, resource, body and optional bearer token,
 * then SendRequest sends that request.
 */
using System.Threading.Tasks;
using System.Net.Http;

namespace PelroLio.Server
{
    public interface IClient
    {

        void PrepareRequest<T>(HttpMethod method, string urlResource, T classToSend, string useBearerToken = null);

        Task<HttpResponseMessage> SendRequest(bool cancelPending = true);
    }
}
