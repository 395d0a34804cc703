// Stand-in for the Vbm server's REST API (v7 and v8): the HTTPS host (Kestrel on 127.0.0.1, a self-signed certificate made at start), bearer tokens for the data file's accounts, and the data file's resources: single objects, lists (paged, filtered, ordered), an item by id, the items of a parent (Organizations/{id}/Users...) and change feeds (X/Changes, by usn).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace VbmServerStandIn
{
    /// <summary>
    /// Reads the data file once into tables of accounts, token-free first path segments and
    /// resources by path, all matched without regard to case, and serves them over HTTPS on
    /// loopback with a self-signed certificate; Port is set only after Start has bound the host.
    /// Token issues random access and refresh tokens for a password grant or a refresh token, which
    /// is removed on use. Get checks the version and, unless the first segment is token-free, the
    /// bearer token. It then answers a change feed for paths ending in Changes, or else resolves
    /// the path to a resource, an item or a parent's children; lists are filtered, ordered and
    /// paged when limit is given.
    /// </summary>
    public sealed class VbmStandIn : IDisposable
    {
        /// <summary>
        /// Query parameters that shape a list rather than filter it by a field of its items.
        /// </summary>
        private static readonly HashSet<string> Shaping = new(StringComparer.OrdinalIgnoreCase) { "limit", "offset", "orderBy", "orderAsc", "setId", "from" };

        /// <summary>
        /// Date bounds: the parameter, the field it bounds (null: the list's time field) and whether it is an upper bound.
        /// </summary>
        private static readonly Dictionary<string, (string Field, bool Upper)> Bounds = new(StringComparer.OrdinalIgnoreCase)
        {
            ["to"] = (null, true),
            ["endTimeFrom"] = ("endTime", false),
            ["endTimeTo"] = ("endTime", true),
            ["endTimeUpperBound"] = ("endTime", true),
        };

        private static readonly string[] TimeFields = ["backupTime", "endTime", "startDate", "creationTime"];

        private readonly WebApplication _app;
        private readonly Dictionary<string, JsonNode> _resources = new(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _accounts = new(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _anonymous = new(StringComparer.OrdinalIgnoreCase);
        private readonly ConcurrentDictionary<string, string> _accessTokens = new();
        private readonly ConcurrentDictionary<string, string> _refreshTokens = new();

        public int Port { get; private set; }

        public X509Certificate2 Certificate { get; }

        public IReadOnlyList<int> ApiVersions { get; }

        /// <summary>
        /// Signalled when the host is asked to stop (Ctrl+C, SIGTERM).
        /// </summary>
        public CancellationToken Stopping => _app.Lifetime.ApplicationStopping;

        private VbmStandIn(string dataFile, int port)
        {
            var data = JsonNode.Parse(File.ReadAllText(dataFile), new JsonNodeOptions { PropertyNameCaseInsensitive = true })!.AsObject();
            ApiVersions = data["apiVersions"]?.AsArray().Select(v => (int)v).ToList() ?? [8, 7];
            foreach (var account in data["accounts"]?.AsArray() ?? [])
                _accounts[(string)account["userName"]] = (string)account["password"];
            foreach (var name in data["anonymous"]?.AsArray() ?? [])
                _anonymous.Add((string)name);
            foreach (var (name, value) in data["resources"]!.AsObject())
                _resources[name] = value;

            Certificate = CreateCertificate();
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(Certificate)));
            _app = builder.Build();
            _app.MapPost("/v{version:int}/Token", (int version, HttpRequest request) => Token(version, request.ReadFormAsync().Result));
            _app.MapGet("/v{version:int}/{**path}", (int version, string path, HttpRequest request) => Get(version, path, request));
            _app.MapFallback(() => Problem(404, "No such route", "ResourceNotFound"));
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 picks a free port).
        /// </summary>
        public static VbmStandIn Start(string dataFile, int port = 0)
        {
            var server = new VbmStandIn(dataFile, port);
            server._app.StartAsync().GetAwaiter().GetResult();
            server.Port = new Uri(server._app.Urls.First()).Port;
            return server;
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
        }

        /// <summary>
        /// The password grant checks the account; the refresh grant takes a refresh token issued before.
        /// </summary>
        private IResult Token(int version, IFormCollection form)
        {
            if (!ApiVersions.Contains(version))
                return Problem(404, $"API version {version} is not served", "ResourceNotFound");

            string userName;
            if (form["grant_type"] == "password")
            {
                userName = form["username"];
                if (userName == null || !_accounts.TryGetValue(userName, out var password) || password != form["password"])
                    return Problem(400, "Invalid user name or password", "ResourceAccessDenied");
            }
            else if (form["grant_type"] != "refresh_token" || !_refreshTokens.TryRemove(form["refresh_token"].ToString(), out userName))
            {
                return Problem(400, "Invalid grant", "ParameterValidationFailure");
            }

            var access = Guid.NewGuid().ToString("N");
            var refresh = Guid.NewGuid().ToString("N");
            _accessTokens[access] = userName;
            _refreshTokens[refresh] = userName;
            return Json(new JsonObject { ["access_token"] = access, ["refresh_token"] = refresh, ["token_type"] = "bearer", ["expires_in"] = 3600 });
        }

        private IResult Get(int version, string path, HttpRequest request)
        {
            if (!ApiVersions.Contains(version))
                return Problem(404, $"API version {version} is not served", "ResourceNotFound");

            var segments = path.Trim('/').Split('/');
            var authorization = request.Headers.Authorization.ToString();
            if (!_anonymous.Contains(segments[0]) &&
                !(authorization.StartsWith("Bearer ") && _accessTokens.ContainsKey(authorization["Bearer ".Length..])))
                return Problem(401, "Authorization has been denied for this request", "ResourceAccessDenied");

            var query = request.Query.ToDictionary(q => q.Key, q => q.Value.ToString(), StringComparer.OrdinalIgnoreCase);
            if (segments.Length > 1 && segments[^1].Equals("Changes", StringComparison.OrdinalIgnoreCase) &&
                _resources.TryGetValue(string.Join("/", segments[..^1]), out var changing))
                return Changes(changing.AsArray(), query);

            var found = Resolve(segments);
            return found switch
            {
                null => Problem(404, $"{path} was not found", "ResourceNotFound"),
                JsonArray list => List(list, path, query),
                _ => Json(found.DeepClone()),
            };
        }

        /// <summary>
        /// A resource of the data file by its path; else an item of a list by id (Organizations/{id}), the items of a
        /// parent (Organizations/{id}/Users: the list "Organizations/Users" whose organizationId is id) or one of those
        /// by id.
        /// </summary>
        private JsonNode Resolve(string[] segments)
        {
            if (_resources.TryGetValue(string.Join("/", segments), out var resource))
                return resource;
            if (segments.Length == 2)
                return ById(_resources.GetValueOrDefault(segments[0]) as JsonArray, segments[1]);
            if (segments.Length is 3 or 4 && _resources.GetValueOrDefault(segments[0] + "/" + segments[2]) is JsonArray children)
            {
                // The parent's key field: Organizations -> organizationId, JobSessions -> jobSessionId.
                var parentKey = char.ToLowerInvariant(segments[0][0]) + segments[0][1..].TrimEnd('s') + "Id";
                var ofParent = new JsonArray(children.OfType<JsonObject>().Where(c => Same(c[parentKey], segments[1])).Select(c => c.DeepClone()).ToArray());
                return segments.Length == 3 ? ofParent : ById(ofParent, segments[3]);
            }

            return null;
        }

        private static JsonNode ById(JsonArray list, string id) => list?.OfType<JsonObject>().FirstOrDefault(i => Same(i["id"], id));

        /// <summary>
        /// Filters (a field named by a parameter, date bounds), order (orderBy "field [desc]", orderAsc) and paging
        /// (limit and offset, with _links.next while more follow); a list asked for without limit comes whole.
        /// </summary>
        private static IResult List(JsonArray list, string path, Dictionary<string, string> query)
        {
            IEnumerable<JsonObject> items = list.OfType<JsonObject>().ToList();
            var timeField = TimeFields.FirstOrDefault(f => items.Any(i => i.ContainsKey(f)));
            foreach (var (name, value) in query)
            {
                if (Bounds.TryGetValue(name, out var bound))
                {
                    var field = bound.Field ?? timeField;
                    var limit = DateTimeOffset.Parse(value, CultureInfo.InvariantCulture);
                    items = items.Where(i => i[field] is { } v && (bound.Upper ? Date(v) <= limit : Date(v) >= limit));
                }
                else if (!Shaping.Contains(name) && items.Any(i => i.ContainsKey(name)))
                {
                    items = items.Where(i => Same(i[name], value));
                }
            }

            var orderBy = query.GetValueOrDefault("orderBy")?.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var orderField = orderBy?[0] ?? (query.ContainsKey("orderAsc") ? timeField : null);
            if (orderField != null)
            {
                var descending = orderBy?.ElementAtOrDefault(1)?.Equals("desc", StringComparison.OrdinalIgnoreCase) == true ||
                                 query.GetValueOrDefault("orderAsc")?.Equals("false", StringComparison.OrdinalIgnoreCase) == true;
                items = descending ? items.OrderByDescending(i => Key(i[orderField])) : items.OrderBy(i => Key(i[orderField]));
            }

            var all = items.ToList();
            if (!query.TryGetValue("limit", out var limitText))
                return Json(new JsonArray(all.Select(i => i.DeepClone()).ToArray()));

            var count = int.Parse(limitText);
            var offset = int.Parse(query.GetValueOrDefault("offset") ?? "0");
            var page = new JsonObject
            {
                ["offset"] = offset,
                ["limit"] = count,
                ["results"] = new JsonArray(all.Skip(offset).Take(count).Select(i => i.DeepClone()).ToArray()),
                ["_links"] = new JsonObject { ["self"] = new JsonObject { ["href"] = $"/{path}?offset={offset}&limit={count}" } },
            };
            if (offset + count < all.Count)
                page["_links"]!["next"] = new JsonObject { ["href"] = $"/{path}?offset={offset + count}&limit={count}" };
            return Json(page);
        }

        /// <summary>
        /// A change feed over the items' usn: from=latest answers only the newest token; from=N the items changed after
        /// N (at most limit), with the token of the last one.
        /// </summary>
        private static IResult Changes(JsonArray list, Dictionary<string, string> query)
        {
            var items = list.OfType<JsonObject>().OrderBy(i => (long)i["usn"]!).ToList();
            var newest = items.Count > 0 ? (long)items[^1]["usn"]! : 0;
            var from = query.GetValueOrDefault("from");
            if (from == null || from == "latest")
                return Json(new JsonObject { ["results"] = new JsonArray(), ["nextChangeToken"] = newest.ToString() });

            var after = long.Parse(from);
            var changed = items.Where(i => (long)i["usn"]! > after).Take(int.Parse(query.GetValueOrDefault("limit") ?? "100")).ToList();
            var token = changed.Count > 0 ? (long)changed[^1]["usn"]! : after;
            return Json(new JsonObject
            {
                ["results"] = new JsonArray(changed.Select(i => i.DeepClone()).ToArray()),
                ["nextChangeToken"] = token.ToString(),
            });
        }

        private static bool Same(JsonNode node, string value) =>
            node != null && string.Equals(node.ToString(), value, StringComparison.OrdinalIgnoreCase);

        private static DateTimeOffset Date(JsonNode node) => DateTimeOffset.Parse(node.ToString(), CultureInfo.InvariantCulture);

        /// <summary>
        /// Dates order by instant, numbers by value, the rest as text.
        /// </summary>
        private static IComparable Key(JsonNode node)
        {
            var text = node?.ToString() ?? string.Empty;
            if (node is JsonValue value && value.TryGetValue<double>(out var number))
                return number;
            return DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.UtcTicks : text;
        }

        private static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");

        private static IResult Problem(int status, string message, string errorCode) =>
            Results.Text(new JsonObject { ["message"] = message, ["errorCode"] = errorCode }.ToJsonString(), "application/json", statusCode: status);

        private static X509Certificate2 CreateCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            san.AddDnsName("localhost");
            san.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(san.Build());
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddDays(1));
            return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
        }
    }
}
