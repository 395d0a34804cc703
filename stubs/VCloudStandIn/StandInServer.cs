// Stand-in for a vCloud Director server: the HTTP host (Kestrel on 127.0.0.1), its routes and the sessions (x-vcloud-authorization tokens).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace VCloudStandIn
{
    /// <summary>
    /// One running stand-in: versions, session login and logout, the organisation list, the admin root, admin
    /// organisations and VDCs, the system settings and the query service, all answered from one data file.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private const string AuthHeader = "x-vcloud-authorization";

        private readonly WebApplication _app;
        private readonly ConcurrentDictionary<string, User> _sessions = new ConcurrentDictionary<string, User>();

        public int Port { get; private set; }

        public CloudData Data { get; }

        /// <summary>
        /// Signalled when the host is asked to stop (Ctrl+C, SIGTERM).
        /// </summary>
        public CancellationToken Stopping => _app.Lifetime.ApplicationStopping;

        private StandInServer(WebApplication app, CloudData data)
        {
            _app = app;
            Data = data;
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 picks a free port).
        /// </summary>
        public static StandInServer Start(string dataPath, int port = 0)
        {
            var data = CloudData.Load(dataPath);
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            var server = new StandInServer(app, data);
            server.Map(app);
            app.StartAsync().GetAwaiter().GetResult();
            server.Port = new Uri(app.Urls.First()).Port;
            return server;
        }

        private void Map(WebApplication app)
        {
            app.MapGet("/api/versions", ctx => Write(ctx, 200, DocsFor(ctx).SupportedVersions()));
            app.MapPost("/api/sessions", Login);
            app.MapDelete("/api/session", ctx =>
            {
                if (Authorize(ctx) == null)
                    return Unauthorized(ctx);
                _sessions.TryRemove(ctx.Request.Headers[AuthHeader].ToString(), out _);
                ctx.Response.StatusCode = 204;
                return Task.CompletedTask;
            });
            app.MapGet("/api/org", ctx => WithSession(ctx, false, (docs, org) => Write(ctx, 200, docs.OrgList(org))));
            app.MapGet("/api/admin", ctx => WithSession(ctx, true, (docs, org) => Write(ctx, 200, docs.AdminRoot())));
            app.MapGet("/api/admin/org/{id}", (HttpContext ctx, string id) => WithSession(ctx, true, (docs, org) =>
                Data.FindOrg(id) is Org found ? Write(ctx, 200, docs.AdminOrg(found)) : NotFound(ctx, "organization " + id)));
            app.MapGet("/api/admin/vdc/{id}", (HttpContext ctx, string id) => WithSession(ctx, true, (docs, org) =>
                Data.FindVdc(id) is Vdc found ? Write(ctx, 200, docs.AdminVdc(found)) : NotFound(ctx, "vdc " + id)));
            app.MapGet("/api/admin/extension/settings", ctx => WithSession(ctx, true, (docs, org) => Write(ctx, 200, docs.SystemSettings())));
            app.MapGet("/api/query", ctx => WithSession(ctx, false, (docs, org) => Query(ctx, docs, org)));
        }

        private Documents DocsFor(HttpContext ctx) => new Documents(Data, $"{ctx.Request.Scheme}://{ctx.Request.Host}");

        /// <summary>
        /// Basic authentication as "user@organisation"; the answer carries the session token in x-vcloud-authorization.
        /// </summary>
        private Task Login(HttpContext ctx)
        {
            string header = ctx.Request.Headers.Authorization.ToString();
            User user = null;
            if (header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(':', 2);
                string[] name = pair[0].Split('@', 2);
                if (pair.Length == 2 && name.Length == 2)
                    user = Data.Users.FirstOrDefault(u => u.IsEnabled && string.Equals(u.Name, name[0], StringComparison.OrdinalIgnoreCase)
                        && string.Equals(u.Org, name[1], StringComparison.OrdinalIgnoreCase) && u.Password == pair[1]);
            }
            if (user == null)
                return Unauthorized(ctx);

            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            _sessions[token] = user;
            ctx.Response.Headers[AuthHeader] = token;
            return Write(ctx, 200, DocsFor(ctx).Session(user));
        }

        private User Authorize(HttpContext ctx) =>
            _sessions.TryGetValue(ctx.Request.Headers[AuthHeader].ToString(), out User user) ? user : null;

        /// <summary>
        /// Runs the handler for a signed-in session; admin routes need a user of the System organisation.
        /// </summary>
        private Task WithSession(HttpContext ctx, bool admin, Func<Documents, Org, Task> handler)
        {
            User user = Authorize(ctx);
            if (user == null)
                return Unauthorized(ctx);
            Org org = Data.Orgs.First(o => string.Equals(o.Name, user.Org, StringComparison.OrdinalIgnoreCase));
            if (admin && org != Data.SystemOrg)
                return Write(ctx, 403, Documents.Error(403, "ACCESS_TO_RESOURCE_IS_FORBIDDEN", "Access is forbidden"));
            return handler(DocsFor(ctx), org);
        }

        private Task Query(HttpContext ctx, Documents docs, Org org)
        {
            var q = ctx.Request.Query;
            string type = q["type"].ToString();
            string format = q["format"].Count == 0 ? "records" : q["format"].ToString();
            if (format != "records" && format != "idrecords")
                return Write(ctx, 400, Documents.Error(400, "BAD_REQUEST", "Unsupported query format " + format));
            if (Queries.IsAdminType(type) && org != Data.SystemOrg)
                return Write(ctx, 403, Documents.Error(403, "ACCESS_TO_RESOURCE_IS_FORBIDDEN", "Access is forbidden"));

            var queries = new Queries(Data, docs);
            var records = queries.Records(type, org);
            if (records == null)
                return Write(ctx, 400, Documents.Error(400, "BAD_REQUEST", "Unknown query type " + type));
            string filter = q["filter"].ToString();
            if (!Queries.TryFilter(records, filter, out records))
                return Write(ctx, 400, Documents.Error(400, "BAD_REQUEST", "Unsupported filter " + filter));
            int page = int.TryParse(q["page"], out int p) && p > 0 ? p : 1;
            int pageSize = int.TryParse(q["pageSize"], out int s) && s > 0 ? s : Data.PageSize;
            return Write(ctx, 200, queries.Page(type, format, records, page, pageSize, filter));
        }

        private static Task Unauthorized(HttpContext ctx) =>
            Write(ctx, 401, Documents.Error(401, "ACCESS_TO_RESOURCE_IS_FORBIDDEN", "This operation is denied."));

        private static Task NotFound(HttpContext ctx, string what) =>
            Write(ctx, 404, Documents.Error(404, "RESOURCE_NOT_FOUND", "No access to entity " + what));

        private static Task Write(HttpContext ctx, int status, XDocument document)
        {
            byte[] body = Encoding.UTF8.GetBytes(document.Declaration == null
                ? "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + document.ToString(SaveOptions.DisableFormatting)
                : document.ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = status < 300 ? "application/vnd.evteto.vcloud+xml" : "application/vnd.evteto.vcloud.error+xml";
            ctx.Response.ContentLength = body.Length;
            return ctx.Response.Body.WriteAsync(body, 0, body.Length);
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }
    }
}
