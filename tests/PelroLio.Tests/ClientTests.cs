using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    /// <summary>
    /// The client against a loopback listener that records one request and answers 200.
    /// </summary>
    public class ClientTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _url;

        public ClientTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = $"http://127.0.0.1:{port}/api/";
            _listener.Prefixes.Add(_url);
            _listener.Start();
        }

        public void Dispose() => _listener.Close();

        private async Task<(HttpListenerRequest request, string body)> ReceiveOne()
        {
            HttpListenerContext context = await _listener.GetContextAsync();
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            byte[] answer = Encoding.UTF8.GetBytes("{}");
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
            return (context.Request, body);
        }

        [Fact]
        public async Task FormPostSendsFieldsToResource()
        {
            var client = new Client(_url, false);
            client.PrepareRequest(HttpMethod.Post, "ver.php", null, new Dictionary<string, string> { { "appId", "a b" }, { "imsStore", "0" } });

            var received = ReceiveOne();
            HttpResponseMessage response = await client.SendRequest();
            var (request, body) = await received;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("/api/ver.php", request.Url.AbsolutePath);
            Assert.StartsWith("application/x-www-form-urlencoded", request.ContentType);
            Assert.Equal("appId=a+b&imsStore=0", body);
        }

        [Fact]
        public async Task JsonPostCarriesBearerTokenOnlyWhenGiven()
        {
            var client = new Client(_url, false);

            client.PrepareRequest(HttpMethod.Post, "data.php", new MissionListModelRequest(new SysInfoModel { Token = "t1", IdUser = "7" }));
            var received = ReceiveOne();
            await client.SendRequest();
            var (plain, plainBody) = await received;

            client.PrepareRequest(HttpMethod.Post, "media.php", new { n = 1 }, "tok");
            received = ReceiveOne();
            await client.SendRequest();
            var (bearer, _) = await received;

            Assert.StartsWith("application/json", plain.ContentType);
            Assert.Null(plain.Headers["Authorization"]);
            JObject json = JObject.Parse(plainBody);
            Assert.Equal("getMissionList", (string)json["action"]);
            Assert.Equal("t1", (string)json["token"]);
            Assert.Equal("Bearer tok", bearer.Headers["Authorization"]);
        }
    }
}
