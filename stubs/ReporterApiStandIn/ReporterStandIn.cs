// Stands in for the Reporter web API until 103 is built: the routes the caching service's Reporter client (080) calls, answered from a data file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ReporterApiStandIn;

/// <summary>
/// The Reporter REST API (v2.3) as far as the caching service uses it: sign-in with the caching
/// service's cross-app JWT, server information, configuration and backup servers, web view sessions,
/// report data sets prepared from the data file (filtered by the requested servers and time window)
/// and read as a gzip stream or in pages, and the infrastructure trees read in pages. Listens on
/// 127.0.0.1 only.
/// </summary>
public sealed class ReporterStandIn : IAsyncDisposable
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    private readonly WebApplication _app;
    private readonly int _port;
    private readonly JsonObject _data;
    private readonly DateTime _started = DateTime.UtcNow;
    private readonly ConcurrentDictionary<string, bool> _accessTokens = new();
    private readonly ConcurrentDictionary<string, bool> _refreshTokens = new();
    private readonly ConcurrentDictionary<Guid, bool> _sessions = new();
    private readonly ConcurrentDictionary<Guid, Resource> _resources = new();
    private readonly ConcurrentDictionary<Guid, Guid> _tasks = new();

    /// <summary>Rows prepared for one request, handed out once each (to streams or pages).</summary>
    private sealed class Resource
    {
        public readonly Queue<JsonNode> Rows;
        public bool Polled;

        public Resource(IEnumerable<JsonNode> rows) => Rows = new Queue<JsonNode>(rows);

        public List<JsonNode> Take(int count)
        {
            lock (Rows)
            {
                var taken = new List<JsonNode>();
                while (taken.Count < count && Rows.Count > 0)
                {
                    taken.Add(Rows.Dequeue());
                }
                return taken;
            }
        }
    }

    private ReporterStandIn(WebApplication app, int port, JsonObject data)
    {
        _app = app;
        _port = port;
        _data = data;
    }

    public string Address => $"http://127.0.0.1:{_port}/";

    /// <summary>The requests answered so far (method and path), for callers that check what was asked.</summary>
    public ConcurrentQueue<string> Requests { get; } = new();

    public static async Task<ReporterStandIn> StartAsync(int port, string dataFile)
    {
        var data = JsonNode.Parse(await File.ReadAllTextAsync(dataFile), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip })!.AsObject();
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, port));
        var standIn = new ReporterStandIn(builder.Build(), port, data);
        standIn.Map();
        await standIn._app.StartAsync();
        return standIn;
    }

    public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

    public async ValueTask DisposeAsync() => await _app.DisposeAsync();

    private void Map()
    {
        _app.Use(async (context, next) =>
        {
            Requests.Enqueue(context.Request.Method + " " + context.Request.Path);
            var path = context.Request.Path.Value ?? string.Empty;
            if (path != "/api/token")
            {
                var header = context.Request.Headers.Authorization.ToString();
                if (!header.StartsWith("Bearer ") || !_accessTokens.ContainsKey(header.Substring(7)))
                {
                    context.Response.StatusCode = 401;
                    return;
                }
            }
            await next(context);
        });

        _app.MapPost("/api/token", SignIn);

        const string api = "/api/v2.3/";
        _app.MapGet(api + "about", () => Results.Json(_data["server"], Json));
        _app.MapGet(api + "cor/configuration", Configuration);
        _app.MapGet(api + "cor/backupServers", () =>
        {
            var servers = _data["backupServers"]!.AsArray();
            return Results.Json(new JsonObject { ["items"] = servers.DeepClone(), ["totalCount"] = servers.Count }, Json);
        });
        _app.MapPost(api + "webview/sessions/start", () =>
        {
            var sessionId = Guid.NewGuid();
            _sessions[sessionId] = true;
            return Results.Json(new { sessionId }, Json);
        });
        _app.MapPost(api + "webview/sessions/finish", async (HttpRequest request) =>
        {
            var body = await JsonNode.ParseAsync(request.Body);
            return _sessions.TryRemove(body!["sessionId"]!.GetValue<Guid>(), out _) ? Results.NoContent() : Results.NotFound();
        });
        _app.MapPost(api + "cor/report/tasks/{templateUid:guid}/cachedDataset/{dataSetName}/start", (Guid templateUid, string dataSetName, HttpRequest request) =>
            StartDataSet(templateUid, dataSetName, request, "cachedDataSets"));
        _app.MapPost(api + "cor/report/tasks/{templateUid:guid}/dataset/{dataSetName}/start", (Guid templateUid, string dataSetName, HttpRequest request) =>
            StartDataSet(templateUid, dataSetName, request, "reportDataSets"));
        _app.MapGet(api + "cor/report/tasks/{taskId:guid}/status", (Guid taskId) =>
            _tasks.TryGetValue(taskId, out var resourceId) ? Results.Json(Status(taskId, resourceId, true), Json) : Results.NotFound());
        _app.MapPost(api + "cor/report/tasks/read/stream", ReadStream);
        _app.MapPost(api + "cor/report/tasks/read/{batchSize:int}", async (int batchSize, HttpRequest request) =>
        {
            var body = await JsonNode.ParseAsync(request.Body);
            return _resources.TryGetValue(body!["resourceId"]!.GetValue<Guid>(), out var resource)
                ? Results.Json(new JsonArray(resource.Take(batchSize).Select(r => r.DeepClone()).ToArray()), Json)
                : Results.NotFound();
        });

        foreach (var (start, data, dataKey) in new[]
                 {
                     ("businessView", "businessView", "businessView"),
                     ("viTreeData", "viTreeData", "viTree"),
                     ("repositoryMultiplier", "repositoryMultipliers", "repositoryMultipliers")
                 })
        {
            var key = dataKey;
            _app.MapPost(api + "cor/report/resourceTasks/{sessionUid:guid}/cachedDataset/" + start + "/start", (Guid sessionUid) =>
            {
                // The tree is prepared under the caller's session UID and read back by it.
                _resources[sessionUid] = new Resource(_data[key]!.AsArray().Select(n => n!.DeepClone()));
                var taskId = Guid.NewGuid();
                _tasks[taskId] = sessionUid;
                return Results.Json(Status(taskId, sessionUid, false), Json);
            });
            _app.MapPost(api + "cor/report/resourceTasks/{sessionUid:guid}/cachedDataset/" + data + "/data", (Guid sessionUid, int batchSize) =>
                _resources.TryGetValue(sessionUid, out var resource)
                    ? Results.Json(new JsonArray(resource.Take(batchSize).ToArray()), Json)
                    : Results.NotFound());
        }

        _app.MapPost(api + "cor/report/resourceTasks/{sessionUid:guid}/release", (Guid sessionUid) =>
            _resources.TryRemove(sessionUid, out _) ? Results.NoContent() : Results.NotFound());
    }

    /// <summary>
    /// grant_type=cross_app_token signs in with a JWT whose CrAppId claim is the application of the data
    /// file and that has not expired; grant_type=refresh_token with a refresh token issued here.
    /// </summary>
    private async Task<IResult> SignIn(HttpRequest request)
    {
        var form = await request.ReadFormAsync();
        var grantType = form["grant_type"].ToString();
        if (grantType == "cross_app_token")
        {
            var claims = Payload(form["jwt_token"].ToString());
            if (claims?["CrAppId"]?.GetValue<string>() != _data["crAppId"]!.GetValue<string>()
                || DateTimeOffset.FromUnixTimeSeconds(claims!["exp"]!.GetValue<long>()) < DateTimeOffset.UtcNow)
            {
                return Results.Unauthorized();
            }
        }
        else if (grantType != "refresh_token" || !_refreshTokens.TryRemove(form["refresh_token"].ToString(), out _))
        {
            return Results.Unauthorized();
        }

        var accessToken = Token("access");
        var refreshToken = Token("refresh");
        _accessTokens[accessToken] = true;
        _refreshTokens[refreshToken] = true;
        return Results.Json(new { access_token = accessToken, refresh_token = refreshToken, token_type = "bearer", expires_in = 3600 });
    }

    private IResult Configuration()
    {
        var now = DateTime.UtcNow;
        var retention = now.AddDays(-_data["retentionDays"]!.GetValue<int>());
        return Results.Json(new
        {
            dbUtcNow = now,
            indexesCreated = _data["indexesCreated"]!.GetValue<bool>(),
            retentionPolicy = new { defaultRetentionTime = retention, backupRetentionTime = retention, datasetRetentions = Array.Empty<object>() }
        }, Json);
    }

    /// <summary>
    /// Prepares the rows of a data set for the session: the rows of the data file whose server is in
    /// the requested list (an XML parameter "&lt;root&gt;&lt;id&gt;..&lt;/id&gt;&lt;/root&gt;", empty = all servers) and whose
    /// time lies in the requested window (the first and second date parameters). The task is answered
    /// as running and reports completion on its first status request.
    /// </summary>
    private async Task<IResult> StartDataSet(Guid templateUid, string dataSetName, HttpRequest request, string section)
    {
        var body = (await JsonNode.ParseAsync(request.Body))!;
        if (!_sessions.ContainsKey(body["session"]!["sessionId"]!.GetValue<Guid>()))
        {
            return Results.NotFound();
        }

        var parameters = body["parameters"]?.AsArray().Select(p => (Name: p!["name"]!.GetValue<string>(), Value: p["value"])).ToList() ?? new();
        var dataSet = _data[section]?[templateUid.ToString()]?[dataSetName];
        IEnumerable<JsonNode> rows = Array.Empty<JsonNode>();
        if (dataSet != null)
        {
            var serverColumn = dataSet["serverIdColumn"]!.GetValue<string>();
            var timeColumn = dataSet["timeColumn"]!.GetValue<string>();
            var servers = parameters.Select(p => p.Value?.ToString()).FirstOrDefault(v => v != null && v.StartsWith("<root>"));
            var serverIds = servers == null ? new HashSet<string>() : Regex.Matches(servers, "<id>(.*?)</id>").Select(m => m.Groups[1].Value).ToHashSet();
            var window = parameters.Where(p => p.Value is JsonValue v && v.TryGetValue(out string? s) && DateTime.TryParse(s, null, System.Globalization.DateTimeStyles.AdjustToUniversal, out _))
                .Select(p => DateTime.Parse(p.Value!.GetValue<string>(), null, System.Globalization.DateTimeStyles.AdjustToUniversal)).ToList();

            rows = dataSet["rows"]!.AsArray().Select(r => Resolve(r!, timeColumn)).Where(r =>
                (serverIds.Count == 0 || serverIds.Contains(r[serverColumn]?.ToString() ?? string.Empty))
                && (window.Count < 2 || (r[timeColumn]!.GetValue<DateTime>() >= window[0] && r[timeColumn]!.GetValue<DateTime>() <= window[1])));
        }

        var resourceId = Guid.NewGuid();
        _resources[resourceId] = new Resource(rows);
        var taskId = Guid.NewGuid();
        _tasks[taskId] = resourceId;
        return Results.Json(Status(taskId, resourceId, false), Json);
    }

    /// <summary>The prepared rows that no other stream has taken yet, as a gzip-compressed JSON array.</summary>
    private async Task ReadStream(HttpContext context)
    {
        var body = (await JsonNode.ParseAsync(context.Request.Body))!;
        if (!_resources.TryGetValue(body["resourceId"]!.GetValue<Guid>(), out var resource))
        {
            context.Response.StatusCode = 404;
            return;
        }

        context.Response.ContentType = "application/json";
        await using var gzip = new GZipStream(context.Response.Body, CompressionLevel.Fastest);
        await JsonSerializer.SerializeAsync(gzip, new JsonArray(resource.Take(int.MaxValue).ToArray()));
    }

    /// <summary>Running until the status is asked for once after the start, then completed.</summary>
    private JsonObject Status(Guid taskId, Guid resourceId, bool polled)
    {
        var resource = _resources.GetValueOrDefault(resourceId);
        var completed = polled || resource?.Polled == true;
        if (resource != null && polled)
        {
            resource.Polled = true;
        }

        return new JsonObject
        {
            ["id"] = taskId,
            ["state"] = completed ? "Completed" : "Running",
            ["result"] = completed ? new JsonObject { ["success"] = true, ["data"] = new JsonObject { ["resourceId"] = resourceId } } : null
        };
    }

    /// <summary>A row whose time is written as an offset from now ("-3.04:00:00") gets that time.</summary>
    private JsonObject Resolve(JsonNode row, string timeColumn)
    {
        var copy = row.DeepClone().AsObject();
        if (copy[timeColumn] is JsonValue value && value.TryGetValue(out string? text) && TimeSpan.TryParse(text, out var offset))
        {
            copy[timeColumn] = _started.Add(offset);
        }
        return copy;
    }

    private static JsonObject? Payload(string jwt)
    {
        var parts = jwt.Split('.');
        if (parts.Length < 2)
        {
            return null;
        }

        var payload = parts[1].Replace('-', '+').Replace('_', '/');
        payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
        return JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))?.AsObject();
    }

    /// <summary>An unsigned JWT valid for an hour; the caching service reads its expiry.</summary>
    private static string Token(string kind)
    {
        static string B64(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        var exp = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
        return B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64($"{{\"sub\":\"{kind}\",\"jti\":\"{Guid.NewGuid()}\",\"exp\":{exp}}}") + ".";
    }
}
