// Stand-in for the back end PelroLio talks to, which can't be had: an ASP.NET Core minimal API whose
// protocol is read from the client. It works from its own data file (data.json), checks the tokens
// it issued, accepts check lists, positions, logs and debugs, keeps and reads back events,
// messages, orders, media and parameters, and computes distances from the coordinates.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public static class Backend
{
    /// <summary>
    /// The back end over data.json; args take --urls as usual.
    /// </summary>
    public static WebApplication Create(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        WebApplication app = builder.Build();
        Store store = new Store(JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject());

        app.MapMethods("/api/", new[] { "HEAD" }, () => Results.Ok());
        app.MapPost("/api/login.php", async (HttpRequest request) => Answer(await WithJson(request, body => store.Login(body, BaseUrl(request)))));
        app.MapPost("/api/data.php", async (HttpRequest request) => Answer(await WithJson(request, body => store.Data(body))));
        app.MapPost("/version/ver.php", async (HttpRequest request) => Answer(store.FileVersion(await request.ReadFormAsync(), BaseUrl(request))));
        app.MapPost("/version/sys.php", async (HttpRequest request) => Answer(store.SysCommands(await request.ReadFormAsync())));
        app.MapPost("/media/media.php", async (HttpRequest request) => Answer(request.HasFormContentType
            ? await store.PutMedia(await request.ReadFormAsync())
            : await WithJson(request, body => store.PutMedia(body, Bearer(request)))));
        app.MapGet("/media/{id}", (HttpRequest request, string id) => Answer(store.GetMedia(id, Bearer(request))));
        app.MapPost("/media/resources.php", async (HttpRequest request) => Answer(store.MediaResources(await request.ReadFormAsync(), BaseUrl(request))));
        return app;
    }

    static string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}/";

    static string Bearer(HttpRequest request)
    {
        string header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ", StringComparison.Ordinal) ? header.Substring(7) : null;
    }

    /// <summary>
    /// A body that is not a JSON object is a bad request.
    /// </summary>
    static async Task<(int, JsonNode)> WithJson(HttpRequest request, Func<JsonObject, (int, JsonNode)> handle)
    {
        JsonObject body;
        try
        {
            body = (await JsonNode.ParseAsync(request.Body)) as JsonObject;
        }
        catch (JsonException)
        {
            body = null;
        }
        return body == null ? (400, new JsonObject { ["error"] = "JSON non valido" }) : handle(body);
    }

    static IResult Answer((int status, JsonNode body) answer) =>
        Results.Text(answer.body?.ToJsonString() ?? "", "application/json", statusCode: answer.status);
}
