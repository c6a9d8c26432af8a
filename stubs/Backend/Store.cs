// The back end stand-in's state: data.json as loaded, the tokens it issued and what the app put
// that it reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

sealed class Store
{
    sealed record Media(string Id, string Owner, string FileName, byte[] Content);

    readonly JsonObject data;
    readonly object gate = new object();
    readonly Dictionary<string, (JsonObject user, DateTime expiry)> tokens = new Dictionary<string, (JsonObject, DateTime)>();
    readonly Dictionary<string, JsonObject> settings = new Dictionary<string, JsonObject>();
    readonly Dictionary<string, List<JsonObject>> events = new Dictionary<string, List<JsonObject>>();
    readonly Dictionary<string, string> order = new Dictionary<string, string>();
    readonly Dictionary<string, Media> media = new Dictionary<string, Media>();
    readonly Dictionary<string, Queue<string>> commands;
    readonly List<JsonObject> messages;
    int lastMessage;

    public Store(JsonObject data)
    {
        this.data = data;
        messages = data["messages"].AsArray().Select(m => m.DeepClone().AsObject()).ToList();
        lastMessage = messages.Select(m => int.Parse((string)m["IDMessaggio"])).DefaultIfEmpty().Max();
        commands = data["commands"].AsObject().ToDictionary(c => c.Key, c => new Queue<string>(c.Value.AsArray().Select(v => (string)v)));
    }

    IEnumerable<JsonObject> Users => data["users"].AsArray().Select(u => u.AsObject());

    IEnumerable<JsonObject> MissionsOf(JsonObject user) =>
        data["missions"].AsArray().Select(m => m.AsObject()).Where(m => (string)m["idTrackUser"] == (string)user["idTrackUser"]);

    static IEnumerable<JsonObject> Stops(JsonObject mission) => mission["stop"].AsArray().Select(s => s.AsObject());

    static IEnumerable<JsonObject> Documents(JsonObject mission) => Stops(mission).SelectMany(s => s["documento"].AsArray().Select(d => d.AsObject()));

    static (int, JsonNode) Ok(JsonNode body) => (200, body);

    /// <summary>
    /// The envelope of login and data answers.
    /// </summary>
    static (int, JsonNode) Wrap(JsonNode answer, string message = null) => Ok(new JsonObject
    {
        ["response"] = new JsonObject
        {
            ["date"] = DateTime.Now.ToString("yyyyMMdd"),
            ["time"] = DateTime.Now.ToString("HHmmss"),
            ["data"] = answer,
            ["message"] = message,
        },
    });

    static JsonObject Error(string error, string code = null) => new JsonObject { ["error"] = error, ["code"] = code };

    /// <summary>
    /// The user a token was issued to, while it lasts; the user id must be that user's.
    /// </summary>
    JsonObject UserOf(string token, string idUser)
    {
        if (token != null && tokens.TryGetValue(token, out var issued) && issued.expiry > DateTime.Now
            && (idUser == null || idUser == (string)issued.user["idTrackUser"]))
            return issued.user;
        return null;
    }

    public (int, JsonNode) Login(JsonObject body, string baseUrl)
    {
        lock (gate)
        {
            JsonObject request = body["data"] as JsonObject;
            switch ((string)body["action"])
            {
                case "auth" when request != null && request["pin"] != null:
                    JsonObject user = Users.FirstOrDefault(u => (string)u["pin"] == (string)request["pin"]
                        && (request["idCompany"] == null || (string)u["idCompany"] == (string)request["idCompany"]));
                    if (user == null)
                        return Wrap(Error("PIN non valido"));
                    string token = Guid.NewGuid().ToString("N");
                    DateTime expiry = DateTime.Now.AddHours(12);
                    tokens[token] = (user, expiry);
                    return Wrap(new JsonObject
                    {
                        ["idTrackUser"] = (string)user["idTrackUser"],
                        ["idDb"] = (string)user["idDb"],
                        ["name"] = (string)user["name"],
                        ["token"] = token,
                        ["tokenExpiry"] = expiry.ToString("yyyyMMddHHmmss"),
                        ["companyDescription"] = (string)Company(user)["description"],
                        ["avoidMandatoryUpdate"] = "0",
                    });
                case "auth":
                    return UserOf((string)body["token"], (string)body["idtrackuser"]) == null ? Wrap(null, "Token non valido") : Wrap(new JsonObject());
                case "getEndpoint":
                    JsonObject known = Users.FirstOrDefault(u => (string)u["pin"] == (string)request?["pin"] && (string)u["idCompany"] == (string)request?["idCompany"]);
                    if (known == null)
                        return Wrap(null, "Utente non trovato");
                    return Wrap(new JsonObject { ["endpoint"] = new Uri(new Uri(baseUrl), (string)Company(known)["endpoint"]).ToString() });
                default:
                    return (400, Error("Azione sconosciuta"));
            }
        }
    }

    JsonObject Company(JsonObject user) => data["companies"].AsArray().Select(c => c.AsObject()).First(c => (string)c["idCompany"] == (string)user["idCompany"]);

    public (int, JsonNode) Data(JsonObject body)
    {
        lock (gate)
        {
            string action = (string)body["action"];
            if (action == null && (string)body["request"] == "testzipcall")
                return Ok(TestRoute());
            if (action == "getVersion")
                return Ok(new JsonObject { ["res"] = "OK", ["version"] = data["versions"].DeepClone() });
            JsonObject user = UserOf((string)body["token"], (string)body["idtrackuser"]);
            if (user == null)
                return Wrap(Error("Token non valido", "ET001"));
            string uid = (string)user["idTrackUser"];
            JsonNode request = body["data"];
            switch (action)
            {
                case "getParameters":
                    JsonObject mine = settings.TryGetValue(uid, out JsonObject kept) ? kept : settings[uid] = new JsonObject();
                    if (body["usrSettings"] is JsonObject sent)
                        foreach (var setting in sent)
                            mine[setting.Key] = setting.Value?.DeepClone();
                    JsonObject parameters = data["parameters"].DeepClone().AsObject();
                    parameters["appsettings"] = mine.ToJsonString();
                    return Wrap(parameters);
                case "getMission":
                    JsonObject mission = MissionsOf(user).FirstOrDefault(m => (string)m["IDViaggio"] == (string)request?["idMission"]);
                    return Wrap(mission == null ? Error("Viaggio non trovato") : new JsonObject { ["viaggio"] = View(mission) });
                case "getMissionList":
                    return Wrap(new JsonObject { ["viaggio"] = new JsonArray(MissionsOf(user).Select(ListItem).ToArray()) });
                case "getTranslations":
                    string language = (string)request?["language"] ?? (string)data["languages"][0]["code"];
                    if (data["translations"][language] == null)
                        return Wrap(Error("Lingua non disponibile: " + language));
                    return Wrap(new JsonObject { ["translation"] = data["translations"][language].DeepClone(), ["language"] = data["languages"].DeepClone() });
                case "putEvents":
                    foreach (JsonObject delivery in request?["event"]?.AsArray() ?? new JsonArray())
                        Add(events, (string)delivery["IDDocumento"], delivery.DeepClone().AsObject());
                    return Wrap(new JsonObject());
                case "resetEvents":
                    return Reset(user, (string)request?["idMission"], (string)request?["idDocumento"]);
                case "putOrder":
                    foreach (JsonNode document in request?.AsArray() ?? new JsonArray())
                        order[(string)document["IDDocumento"]] = ((int)document["ordinamento"]).ToString();
                    return Wrap(new JsonObject());
                case "getDistanceMatrix":
                    return Wrap(Shipping(Distance((double)request["lat1"], (double)request["lon1"], (double)request["lat2"], (double)request["lon2"])));
                case "getETA":
                    return Eta(user, request);
                case "getMessages":
                    return Wrap(new JsonObject { ["message"] = new JsonArray(messages.Where(m => (string)m["idTrackUser"] == uid).Select(Message).ToArray()) });
                case "putMessages":
                    return PutMessages(user, request);
                case "putMessagesStatus":
                    foreach (JsonNode state in request?["message"]?.AsArray() ?? new JsonArray())
                    {
                        JsonObject message = messages.FirstOrDefault(m => (string)m["idTrackUser"] == uid && (string)m["IDMessaggio"] == (string)state["IDMessaggio"]);
                        if (message == null)
                            continue;
                        message["stato"] = (string)state["stato"];
                        message["dataLettura"] = Number(state["date"]);
                        message["oraLettura"] = Number(state["time"]);
                        message["utenteLettura"] = (string)user["name"];
                    }
                    return Wrap(new JsonObject());
                case "putCheckLists":
                case "putPosition":
                case "putLog":
                case "putDebug":
                    return Wrap(new JsonObject());
                default:
                    return (400, Error("Azione sconosciuta"));
            }
        }
    }

    static void Add<T>(Dictionary<string, List<T>> lists, string key, T item)
    {
        if (!lists.TryGetValue(key ?? "", out List<T> list))
            lists[key ?? ""] = list = new List<T>();
        list.Add(item);
    }

    static int? Number(JsonNode text) => int.TryParse((string)text, out int number) ? number : (int?)null;

    /// <summary>
    /// A mission as the app reads it: each document with its order and the state of its last
    /// event put.
    /// </summary>
    JsonObject View(JsonObject mission)
    {
        JsonObject view = mission.DeepClone().AsObject();
        view.Remove("idTrackUser");
        foreach (JsonObject document in Documents(view))
        {
            string id = (string)document["IDDocumento"];
            if (order.TryGetValue(id, out string position))
                document["ordinamento"] = position;
            if (events.TryGetValue(id, out List<JsonObject> put) && put.Count > 0)
            {
                document["IDStato"] = (string)put[^1]["idEvent"];
                document["dataSta"] = Number(put[^1]["date"]);
                document["oraSta"] = Number(put[^1]["time"]);
            }
        }
        return view;
    }

    static JsonObject ListItem(JsonObject mission) => new JsonObject
    {
        ["IDViaggio"] = (string)mission["IDViaggio"],
        ["codice"] = (string)mission["codice"],
        ["tipo"] = (string)mission["tipo"],
        ["status"] = (string)mission["status"],
        ["descrizione"] = (string)mission["descrizione"],
        ["data"] = (string)mission["data"],
        ["targa"] = (string)mission["targa"],
        ["partenza"] = (string)Stops(mission).First()["cit"],
        ["arrivo"] = (string)Stops(mission).Last()["cit"],
    };

    /// <summary>
    /// Removes the events put for a mission's documents, or for one document.
    /// </summary>
    (int, JsonNode) Reset(JsonObject user, string idMission, string idDocument)
    {
        JsonObject mission = MissionsOf(user).FirstOrDefault(m => idDocument == null
            ? (string)m["IDViaggio"] == idMission
            : Documents(m).Any(d => (string)d["IDDocumento"] == idDocument));
        if (mission == null)
            return Wrap(Error("Viaggio o documento non trovato"));
        foreach (JsonObject document in Documents(mission))
            if (idDocument == null || (string)document["IDDocumento"] == idDocument)
                events.Remove((string)document["IDDocumento"]);
        return Wrap(new JsonObject { ["viaggio"] = View(mission) });
    }

    /// <summary>
    /// Great-circle distance in metres.
    /// </summary>
    static double Distance(double lat1, double lon1, double lat2, double lon2)
    {
        double Radians(double degrees) => degrees * Math.PI / 180;
        double a = Math.Pow(Math.Sin(Radians(lat2 - lat1) / 2), 2) + Math.Cos(Radians(lat1)) * Math.Cos(Radians(lat2)) * Math.Pow(Math.Sin(Radians(lon2 - lon1) / 2), 2);
        return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
    }

    /// <summary>
    /// Distance (m) and driving time (min, at 50 km/h) with the arrival time from now.
    /// </summary>
    static JsonObject Shipping(double metres, double minutesBefore = 0)
    {
        double minutes = metres / 50000 * 60;
        return new JsonObject
        {
            ["distance"] = (int)Math.Round(metres),
            ["time"] = (int)Math.Round(minutes),
            ["eta"] = DateTime.Now.AddMinutes(minutesBefore + minutes).ToString("HH:mm"),
        };
    }

    (int, JsonNode) Eta(JsonObject user, JsonNode request)
    {
        JsonObject mission = MissionsOf(user).FirstOrDefault(m => (string)m["IDViaggio"] == (string)request?["idMission"]);
        if (mission == null)
            return Wrap(null, "Viaggio non trovato");
        double lat = (double)request["lat1"], lon = (double)request["lon1"], elapsed = 0;
        JsonArray stops = new JsonArray();
        foreach (JsonObject stop in Stops(mission))
        {
            JsonObject leg = Shipping(Distance(lat, lon, (double)stop["lat"], (double)stop["lon"]), elapsed);
            elapsed += (int)leg["time"];
            leg["ID"] = (string)stop["ID"];
            stops.Add(leg);
            (lat, lon) = ((double)stop["lat"], (double)stop["lon"]);
        }
        return Wrap(new JsonObject { ["stop"] = stops });
    }

    JsonObject Message(JsonObject message)
    {
        JsonObject view = message.DeepClone().AsObject();
        view.Remove("idTrackUser");
        return view;
    }

    (int, JsonNode) PutMessages(JsonObject user, JsonNode request)
    {
        JsonArray ids = new JsonArray();
        foreach (JsonNode sent in request?["message"]?.AsArray() ?? new JsonArray())
        {
            string id = (++lastMessage).ToString();
            messages.Add(new JsonObject
            {
                ["idTrackUser"] = (string)user["idTrackUser"],
                ["IDMessaggio"] = id,
                ["testo"] = (string)sent["testo"],
                ["stato"] = "0",
                ["dataCreazione"] = Number(sent["date"]),
                ["oraCreazione"] = Number(sent["time"]),
                ["utenteCreazione"] = (string)user["name"],
            });
            ids.Add(id);
        }
        return Wrap(new JsonObject { ["IDMessaggio"] = ids });
    }

    /// <summary>
    /// The debug route: the legs between the first mission's stops, from their coordinates.
    /// </summary>
    JsonObject TestRoute()
    {
        JsonObject[] stops = Stops(data["missions"][0].AsObject()).ToArray();
        JsonArray legs = new JsonArray();
        int metres = 0, minutes = 0;
        for (int i = 1; i < stops.Length; i++)
        {
            double fromLat = (double)stops[i - 1]["lat"], fromLon = (double)stops[i - 1]["lon"], toLat = (double)stops[i]["lat"], toLon = (double)stops[i]["lon"];
            JsonObject leg = Shipping(Distance(fromLat, fromLon, toLat, toLon));
            metres += (int)leg["distance"];
            minutes += (int)leg["time"];
            legs.Add(new JsonObject
            {
                ["fromLat"] = fromLat, ["fromLon"] = fromLon, ["toLat"] = toLat, ["toLon"] = toLon,
                ["distance"] = new JsonObject { ["distance"] = (int)leg["distance"], ["time"] = (int)leg["time"] },
                ["polyline"] = new JsonArray(new JsonObject { ["x"] = fromLon, ["y"] = fromLat }, new JsonObject { ["x"] = toLon, ["y"] = toLat }),
            });
        }
        return new JsonObject { ["legs"] = legs, ["events"] = new JsonArray(), ["totalDistanceMeters"] = metres, ["totalTimeMinutes"] = minutes };
    }

    /// <summary>
    /// ver.php: the app's latest version, from the store (imsStore 0) or for direct download.
    /// </summary>
    public (int, JsonNode) FileVersion(IFormCollection form, string baseUrl)
    {
        if (string.IsNullOrWhiteSpace(form["token"]))
            return (401, Error("Token mancante"));
        JsonNode app = data["fileVersions"][form["appId"].ToString()];
        if (app == null)
            return (404, Error("App sconosciuta"));
        JsonObject version = app[form["imsStore"] == "0" ? "store" : "download"].DeepClone().AsObject();
        if (version["url_upd"] != null)
            version["url_upd"] = new Uri(new Uri(baseUrl), (string)version["url_upd"]).ToString();
        return Ok(version);
    }

    /// <summary>
    /// sys.php: the commands queued for the user, each given once.
    /// </summary>
    public (int, JsonNode) SysCommands(IFormCollection form)
    {
        lock (gate)
        {
            if (string.IsNullOrWhiteSpace(form["token"]))
                return (401, Error("Token mancante"));
            JsonObject user = UserOf(form["usertoken"], form["idtrackuser"]);
            if (user == null)
                return Ok(new JsonObject { ["commands"] = new JsonArray(), ["error"] = "Token non valido" });
            JsonArray given = new JsonArray();
            if (commands.TryGetValue((string)user["idTrackUser"], out Queue<string> queued))
                while (queued.Count > 0)
                    given.Add(queued.Dequeue());
            return Ok(new JsonObject { ["commands"] = given, ["message"] = "", ["error"] = "" });
        }
    }

    /// <summary>
    /// A user's media is known by its file name, as the app's attachments name it; sending it
    /// again replaces it.
    /// </summary>
    string Keep(JsonObject user, string fileName, byte[] content)
    {
        media[(string)user["idTrackUser"] + "/" + fileName] = new Media(fileName, (string)user["idTrackUser"], fileName, content);
        return fileName;
    }

    Media Find(JsonObject user, string id) => media.TryGetValue((string)user["idTrackUser"] + "/" + id, out Media found) ? found : null;

    /// <summary>
    /// Base64 media: with a bearer token of ours, or (without one) for the user the body names.
    /// </summary>
    public (int, JsonNode) PutMedia(JsonObject body, string bearer)
    {
        lock (gate)
        {
            JsonObject user = bearer != null ? UserOf(bearer, null) : Users.FirstOrDefault(u => (string)u["idTrackUser"] == (string)body["idtrackuser"]);
            if (user == null)
                return (401, Error("Non autorizzato"));
            JsonArray ids = new JsonArray();
            foreach (JsonNode item in body["data"]?["listMedia"]?.AsArray() ?? new JsonArray())
                ids.Add(Keep(user, (string)item["filename"], Convert.FromBase64String((string)item["base64"])));
            return Ok(new JsonObject { ["data"] = new JsonObject { ["IDMedia"] = ids } });
        }
    }

    /// <summary>
    /// Multipart media: the token and user as fields, one part per file.
    /// </summary>
    public async Task<(int, JsonNode)> PutMedia(IFormCollection form)
    {
        List<(string name, byte[] content)> files = new List<(string, byte[])>();
        foreach (IFormFile file in form.Files)
        {
            using MemoryStream content = new MemoryStream();
            await file.CopyToAsync(content);
            files.Add((file.FileName, content.ToArray()));
        }
        lock (gate)
        {
            JsonObject user = UserOf(form["token"], form["idTrackUser"]);
            if (user == null)
                return (401, Error("Non autorizzato"));
            return Ok(new JsonObject { ["data"] = new JsonObject { ["IDMedia"] = new JsonArray(files.Select(f => (JsonNode)Keep(user, f.name, f.content)).ToArray()) } });
        }
    }

    public (int, JsonNode) GetMedia(string id, string bearer)
    {
        lock (gate)
        {
            JsonObject user = UserOf(bearer, null);
            if (user == null)
                return (401, Error("Non autorizzato"));
            Media found = Find(user, id);
            if (found == null)
                return (404, Error("Media non trovato"));
            return Ok(new JsonObject { ["data"] = new JsonObject { ["filename"] = found.FileName, ["base64"] = Convert.ToBase64String(found.Content), ["id"] = found.Id } });
        }
    }

    /// <summary>
    /// Where each media can be fetched, for an hour; an unknown one carries its error.
    /// </summary>
    public (int, JsonNode) MediaResources(IFormCollection form, string baseUrl)
    {
        lock (gate)
        {
            JsonObject user = UserOf(form["token"], form["idTrackUser"]);
            if (user == null)
                return (401, Error("Non autorizzato"));
            JsonArray resources = new JsonArray();
            foreach (string id in form["idMedia[]"])
            {
                Media found = Find(user, id);
                if (found != null)
                    resources.Add(new JsonObject
                    {
                        ["id"] = id,
                        ["url"] = new Uri(new Uri(baseUrl), "media/" + Uri.EscapeDataString(id)).ToString(),
                        ["type"] = Path.GetExtension(found.FileName).TrimStart('.') == "pdf" ? "document" : "image",
                        ["extension"] = Path.GetExtension(found.FileName).TrimStart('.'),
                        ["expiry_timestamp"] = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds(),
                    });
                else
                    resources.Add(new JsonObject { ["id"] = id, ["error_code"] = "404", ["error_message"] = "Media non trovato" });
            }
            return Ok(new JsonObject { ["data"] = resources });
        }
    }
}
