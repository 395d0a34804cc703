using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Threading.Tasks;
using Autofac;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.WebApiService.Controllers;
using Cyleno.Reporter.WebApiService.Security;
using Xunit;

namespace ReporterWeb.Tests;

[Collection(ReporterPorts.Name)]
public class WebApiTests : IClassFixture<WebApiHost>
{
    private readonly WebApiHost _host;

    public WebApiTests(WebApiHost host)
    {
        _host = host;
    }

    private Task<HttpResponseMessage> Send(HttpMethod method, string path, string token = null, Action<HttpRequestMessage> more = null)
    {
        var request = new HttpRequestMessage(method, path);
        if (token != null)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        if (method != HttpMethod.Get && method != HttpMethod.Delete)
        {
            request.Content = new StringContent("{}", System.Text.Encoding.UTF8, "application/json");
        }

        more?.Invoke(request);
        return _host.Client.SendAsync(request);
    }

    /// <summary>
    /// One route per controller through the running service: without a login the scheme refuses
    /// (401; the token endpoints of AuthenticationController need none); with an admin token routing, versioning, authentication and the role filter let it
    /// through to the controller, whose managers (096) nothing registers yet, so the code's error
    /// mapping answers with a 500 problem naming the controller being activated.
    /// </summary>
    [Theory]
    [MemberData(nameof(WebApiHost.Controllers), MemberType = typeof(WebApiHost))]
    public async Task Each_controller_answers_its_route_through_the_pipeline(string controllerName)
    {
        var controller = typeof(BaseController).Assembly.GetType(controllerName)!;
        var (method, path, mediaType, needsLogin) = WebApiHost.RouteOf(controller);
        Action<HttpRequestMessage> body = r => r.Content = r.Content is null ? null : new StringContent(mediaType.EndsWith("json") ? "{}" : "", System.Text.Encoding.UTF8, mediaType);

        using var anonymous = await Send(method, path, null, body);
        if (needsLogin)
        {
            Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);
            Assert.Equal("Bearer", anonymous.Headers.WwwAuthenticate.Single().Scheme);
            Assert.Equal("nosniff", anonymous.Headers.GetValues("X-Content-Type-Options").Single());
        }
        else
        {
            Assert.Equal(HttpStatusCode.InternalServerError, anonymous.StatusCode);
        }

        using var admin = await Send(method, path, WebApiHost.Token(AccessTokenRole.Admin), body);
        var problem = await admin.Content.ReadAsStringAsync();
        Assert.Equal(HttpStatusCode.InternalServerError, admin.StatusCode);
        Assert.Equal("application/problem+json", admin.Content.Headers.ContentType?.MediaType);
        Assert.Contains($"while attempting to activate '{controller.FullName}'", problem);
    }

    [Fact]
    public async Task Bad_logins_and_bad_requests_get_the_codes_refusals()
    {
        const string jobs = "api/v2.3/vbrJobs/backupCopyJobs";

        // A token signed with another key, and an expired one, fail authentication.
        using (var forged = await Send(HttpMethod.Get, jobs, WebApiHost.Token(AccessTokenRole.Admin, key: new byte[32])))
            Assert.Equal(HttpStatusCode.Unauthorized, forged.StatusCode);
        using (var expired = await Send(HttpMethod.Get, jobs, WebApiHost.Token(AccessTokenRole.Admin, DateTime.UtcNow.AddMinutes(-10))))
            Assert.Equal(HttpStatusCode.Unauthorized, expired.StatusCode);

        // A role the action does not list is refused by AllowRoles, and the refusal is audited.
        using (var tenant = await Send(HttpMethod.Get, jobs, WebApiHost.Token(AccessTokenRole.Tenant)))
        {
            Assert.Equal(HttpStatusCode.Forbidden, tenant.StatusCode);
            Assert.Contains("Tenant", await tenant.Content.ReadAsStringAsync());
        }
        Assert.Contains(_host.Audit.Calls, c => c.Method == "ReportDataAccessError" && c.Args.OfType<string>().Any(a => a.Contains("/" + jobs)));

        var admin = WebApiHost.Token(AccessTokenRole.Admin);
        // A route value that breaks its constraint matches no action (and is no page of the UI).
        using (var notGuid = await Send(HttpMethod.Get, "api/v2.3/vbrJobs/backupCopyJobs/not-a-guid", admin))
            Assert.Equal(HttpStatusCode.NotFound, notGuid.StatusCode);

        // A client built for another data model is stopped by the API hash check.
        using var hash = await Send(HttpMethod.Get, jobs, admin, r => r.Headers.Add("x-api-hash", "other"));
        Assert.Equal((HttpStatusCode)417, hash.StatusCode);
    }

    /// <summary>
    /// The SignalR hub at /notifications takes a connection with an access token (the negotiate
    /// request leaves a one-time ticket cookie for the connection itself), and the notification
    /// service pushes a notification to every connected user as "Send".
    /// </summary>
    [Fact]
    public async Task Notification_hub_accepts_a_connection_and_pushes_a_notification()
    {
        await using var connection = new HubConnectionBuilder()
            .WithUrl(new Uri(_host.BaseAddress, "notifications"), options =>
            {
                options.AccessTokenProvider = () => Task.FromResult(WebApiHost.Token(AccessTokenRole.Admin));
                options.HttpMessageHandlerFactory = _ => _host.Handler();
                options.WebSocketConfiguration = socket => socket.RemoteCertificateValidationCallback = (_, cert, _, _) => cert?.GetCertHashString() == _host.Certificate.Thumbprint;
            })
            // The hub writes enums by name (EnumTextConverter).
            .AddJsonProtocol(options => options.PayloadSerializerOptions.Converters.Add(new System.Text.Json.Serialization.JsonStringEnumConverter()))
            .Build();
        var received = new TaskCompletionSource<NotificationData>(TaskCreationOptions.RunContinuationsAsynchronously);
        connection.On<NotificationData>("Send", data => received.TrySetResult(data));

        await connection.StartAsync();
        var notifications = _host.Container.Resolve<INotificationService>();
        // The hub stores the connection of a user (UserId claim) once it is connected.
        for (var i = 0; i < 50 && !notifications.GetAllClients().Contains(connection.ConnectionId); i++)
            await Task.Delay(100);
        await notifications.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, "dashboard 5", null);

        var data = await received.Task.WaitAsync(TimeSpan.FromSeconds(20));
        Assert.Equal(NotificationTopic.Dashboard, data.Topic);
        Assert.Equal(NotificationEventType.Update, data.EventType);
        // Notifications of one topic within the service's 2-second window go out merged, as the
        // list of their data.
        Assert.Equal("[\"dashboard 5\"]", data.Data?.ToString());
    }

    /// <summary>
    /// The client's address that audit and token fingerprints take: X-Forwarded-For counts only when
    /// a proxy on the same machine passed the request on; a client connecting directly keeps its own.
    /// </summary>
    [Theory]
    [InlineData("203.0.113.5", "203.0.113.5")]
    [InlineData("127.0.0.1", "198.51.100.7")]
    public void Remote_address_takes_the_forwarded_one_only_from_a_local_proxy(string connection, string expected)
    {
        var context = new Microsoft.AspNetCore.Http.DefaultHttpContext();
        context.Connection.RemoteIpAddress = IPAddress.Parse(connection);
        context.Request.Headers["X-Forwarded-For"] = "198.51.100.7";
        var accessor = new Cyleno.Reporter.WebApiService.Providers.HttpContextCustomAccessor { HttpContext = context };

        Assert.Equal(expected, accessor.GetRemoteAddress());
    }

    /// <summary>
    /// A negotiate whose connection never follows leaves its ticket in the store: the tickets whose
    /// access token has expired are removed when the next one is stored.
    /// </summary>
    [Fact]
    public void Notification_tickets_of_expired_tokens_are_removed_when_a_ticket_is_stored()
    {
        var store = new SignalRTicketStore(StandIn<ICurrentRequestContext>.Create().Service);
        static AuthenticationTicket Ticket(DateTimeOffset expires) => new(new ClaimsPrincipal(new ClaimsIdentity(
            new[] { new Claim("exp", expires.ToUnixTimeSeconds().ToString()) }, "JWT")), "Bearer");

        var expired = store.StoreIdentity(Ticket(DateTimeOffset.UtcNow.AddMinutes(-1)));
        var valid = store.StoreIdentity(Ticket(DateTimeOffset.UtcNow.AddMinutes(10)));
        store.StoreIdentity(Ticket(DateTimeOffset.UtcNow.AddMinutes(10)));

        Assert.False(store.TryGetIdentity(expired, out _));
        Assert.True(store.TryGetIdentity(valid, out _));
    }
}

[Collection(ReporterPorts.Name)]
public class WebApiCorsTests
{
    private static void Set(string name, object value)
    {
        var settings = typeof(SelvoVio.ReporterSettings).Assembly.GetType("NativeMethods")!;
        settings.GetMethod("Set", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)!.MakeGenericMethod(typeof(object))
            .Invoke(null, [settings.GetField("Legacy", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)!.GetValue(null), value, name]);
    }

    /// <summary>
    /// With cross-origin requests enabled, a preflight from an origin of the settings' list is let
    /// through with credentials, and one from any other site is not: by the web API and by the
    /// Windows-login endpoint, which answers with a token to a browser's own Windows login.
    /// </summary>
    [Theory]
    [InlineData("api/v2.3/about")]
    [InlineData("winauth")]
    public async Task Cors_lets_only_the_listed_origins_through(string path)
    {
        Set(nameof(SelvoVio.ReporterSettings.EnableCors), true);
        Set(nameof(SelvoVio.ReporterSettings.CorsOrigins), new[] { "https://ui.example.test" });
        try
        {
            using IDisposable host = path == "winauth" ? new WinAuthHost() : new WebApiHost();
            using var client = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = (_, _, _, _) => true })
                { BaseAddress = new Uri($"https://127.0.0.1:{SelvoVio.ReporterSettings.WebApiHttpsPort}/") };
            Task<HttpResponseMessage> Preflight(string origin)
            {
                var request = new HttpRequestMessage(HttpMethod.Options, path);
                request.Headers.Add("Origin", origin);
                request.Headers.Add("Access-Control-Request-Method", "POST");
                return client.SendAsync(request);
            }

            using var listed = await Preflight("https://ui.example.test");
            Assert.Equal("https://ui.example.test", listed.Headers.GetValues("Access-Control-Allow-Origin").Single());
            Assert.Equal("true", listed.Headers.GetValues("Access-Control-Allow-Credentials").Single());
            using var foreign = await Preflight("https://other.example.test");
            Assert.False(foreign.Headers.Contains("Access-Control-Allow-Origin"));
        }
        finally
        {
            Set(nameof(SelvoVio.ReporterSettings.EnableCors), null);
            Set(nameof(SelvoVio.ReporterSettings.CorsOrigins), null);
        }
    }
}

[CollectionDefinition(Name, DisableParallelization = true)]
public class ReporterPorts
{
    // The web API and the Windows-login endpoint listen on the same settings' ports.
    public const string Name = "Reporter web ports";

    private static readonly Lazy<int> FreePort = new(() =>
    {
        // Other test projects run the reporter at the same time: the settings' HTTPS port becomes a free one.
        using var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var settings = typeof(SelvoVio.ReporterSettings).Assembly.GetType("NativeMethods")!;
        settings.GetMethod("Set", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)!.MakeGenericMethod(typeof(int))
            .Invoke(null, [settings.GetField("Legacy", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)!.GetValue(null), port, nameof(SelvoVio.ReporterSettings.WebApiHttpsPort)]);
        return port;
    });

    public static int UseFreePort() => FreePort.Value;
}
