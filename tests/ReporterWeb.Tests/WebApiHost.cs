using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Autofac;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.IdentityModel.Tokens;
using Asp.Versioning;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using SelvoVio;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService;
using Cyleno.Reporter.WebApiService.Controllers;
using Xunit;

namespace ReporterWeb.Tests;

/// <summary>
/// The web API as its start composes it (Program.RegisterServices, ReporterWebApiService.Start),
/// on Kestrel at 127.0.0.1 and the settings' HTTPS port. The reporter service's managers are not
/// in the build, so nothing registers them; the five services the pipeline itself resolves get
/// stand-ins: the certificate bound to the port, access-token validation (through the token
/// provider, 070, with the test's signing key), audit, licence information and configuration.
/// </summary>
public sealed class WebApiHost : IDisposable
{
    /// <summary>
    /// Runs once before the first host is built, so BaseAddress, read in the instance initializer,
    /// sees the port chosen here.
    /// </summary>
    static WebApiHost() => ReporterPorts.UseFreePort();

    /// <summary>
    /// A fresh 256-bit key per test run. Token() signs with it unless given another key, and only
    /// tokens signed with it pass Validate.
    /// </summary>
    public static readonly byte[] Key = RandomNumberGenerator.GetBytes(32);

    public X509Certificate2 Certificate { get; } = TestCertificate.Create();
    public IContainer Container { get; }
    public IReporterWebService Service { get; }
    public StandIn<IAuditService> Audit { get; }
    public HttpClient Client { get; }
    public Uri BaseAddress { get; } = new($"https://127.0.0.1:{ReporterSettings.WebApiHttpsPort}/");

    public WebApiHost()
    {
        // Done before the container is built and the service started, so token checks made through
        // the provider use this key, passed in Base64.
        Program.ConfigureTokenProvider(Convert.ToBase64String(Key));

        var builder = new ContainerBuilder();
        Program.RegisterServices(builder);
        // These registrations come after RegisterServices. In Autofac the last registration of a
        // service wins, so these instances override any the program registers.
        var audit = StandIn<IAuditService>.Create();
        Audit = audit.Record;
        builder.RegisterInstance(audit.Service);
        // Only TryGetBindedCert answers, with the test certificate, which is the one Handler()
        // pins. Every other member returns null.
        builder.RegisterInstance(StandIn<ICertProviderService>.Create((m, _) => m.Name == nameof(ICertProviderService.TryGetBindedCert) ? Certificate : null).Service);
        builder.RegisterInstance(StandIn<IReporterConfiguration>.Create().Service);
        // A full licence with a passed signature check, so licence checks in the pipeline let
        // requests through.
        builder.RegisterInstance(StandIn<ILicenseInformationService>.Create((m, _) => m.Name == nameof(ILicenseInformationService.GetLicenseInfo)
            ? Task.FromResult(new OperationModeInformation { LicenseType = LicenseType.Full, SignatureCheckSuccessed = true })
            : null).Service);
        // Every token check goes to Validate below. The first argument is the token string.
        builder.RegisterInstance(StandIn<IWebApiAccessManager>.Create((m, a) => m.Name == nameof(IWebApiAccessManager.ValidateAccessToken) ? Validate((string)a[0]) : null).Service);

        Container = builder.Build();
        Service = Container.Resolve<IReporterWebService>();
        // Start comes after Resolve; the client below needs the port to be listening.
        Service.Start();
        Client = new HttpClient(Handler()) { BaseAddress = BaseAddress };
    }

    /// <summary>
    /// A new handler on each call, so tests can build their own clients. It accepts only a
    /// certificate whose thumbprint matches ours; a missing certificate fails.
    /// </summary>
    public HttpClientHandler Handler() => new()
    {
        ServerCertificateCustomValidationCallback = (_, cert, _, _) => cert?.Thumbprint == Certificate.Thumbprint
    };

    /// <summary>
    /// A failed check becomes a faulted task with UnauthorizedException, carrying the error's
    /// message, or null when no error is given.
    /// </summary>
    private static Task<ClaimsPrincipal> Validate(string token) =>
        new AccessTokenProvider().TryValidateToken(token, out var principal, out _, out var error)
            ? Task.FromResult(principal)
            : Task.FromException<ClaimsPrincipal>(new UnauthorizedException(error?.Message));

    /// <summary>An access token as the token provider issues it (same claims), signed with the given key.</summary>
    public static string Token(AccessTokenRole role, DateTime? expires = null, byte[] key = null)
    {
        // Valid for ten minutes by default. NotBefore is always one hour before expiry. For
        // example, an expiry of now minus 5 minutes gives a NotBefore of now minus 65 minutes, so
        // only the expiry fails.
        var until = expires ?? DateTime.UtcNow.AddMinutes(10);
        var handler = new JwtSecurityTokenHandler();
        // With the map cleared, claim types stay as written, such as the full ClaimTypes.Role URI,
        // instead of being shortened to JWT names.
        handler.OutboundClaimTypeMap.Clear();
        return handler.CreateEncodedJwt(new SecurityTokenDescriptor
        {
            Subject = new ClaimsIdentity(new[]
            {
                new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()),
                new Claim(ClaimTypes.Name, "tester"),
                new Claim(ClaimTypes.Role, role.ToString()),
                new Claim(ClaimTypes.Sid, "S-1-5-21-7"),
                new Claim(ClaimTypesCustom.UserId, "7"),
            }),
            NotBefore = until.AddHours(-1),
            Expires = until,
            SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key ?? Key), SecurityAlgorithms.HmacSha256)
        });
    }

    /// <summary>
    /// The route of a controller's first GET action that needs a login (else its first action),
    /// as the route attributes and the convention (api/v{version}/..., version-neutral api/...)
    /// give it, with sample values for its parameters.
    /// </summary>
    public static (HttpMethod Method, string Path, string MediaType, bool NeedsLogin) RouteOf(Type controller)
    {
        // Only public instance methods declared on the controller itself that carry an HTTP verb
        // attribute count; anonymous ones are left out.
        var actions = controller.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(m => m.GetCustomAttributes<HttpMethodAttribute>().Any() && !m.IsDefined(typeof(AllowAnonymousAttribute)))
            .ToList();
        // First() throws when a controller has no such action.
        var action = actions.FirstOrDefault(m => m.IsDefined(typeof(HttpGetAttribute))) ?? actions.First();
        var verb = action.GetCustomAttributes<HttpMethodAttribute>().First();
        var path = string.Join("/", new[]
        {
            controller.GetCustomAttribute<RouteAttribute>()?.Template,
            action.GetCustomAttribute<RouteAttribute>()?.Template ?? verb.Template
        }.Where(t => !string.IsNullOrEmpty(t)));
        // "{id:guid}" becomes a new GUID, "{n:int}" or "{n:long}" becomes "1", and anything else,
        // such as "{name}" or "{n:int:min(1)}", becomes "x".
        path = System.Text.RegularExpressions.Regex.Replace(path, @"\{([^}:]+)(:([^}]+))?\}",
            m => m.Groups[3].Value.StartsWith("guid") ? Guid.NewGuid().ToString() : m.Groups[3].Value is "int" or "long" ? "1" : "x");

        // The highest version mapped on the action, else the highest on the controller. With
        // neither, versions is null and the prefix becomes "api/v/".
        var versions = action.GetCustomAttributes<MapToApiVersionAttribute>().SelectMany(a => a.Versions)
            .DefaultIfEmpty(controller.GetCustomAttributes<ApiVersionAttribute>().SelectMany(a => a.Versions).DefaultIfEmpty().Max()).Max();
        var prefix = controller.IsDefined(typeof(ApiVersionNeutralAttribute)) ? "api/" : $"api/v{versions}/";
        var consumes = action.GetCustomAttribute<ConsumesAttribute>() ?? controller.GetCustomAttribute<ConsumesAttribute>();
        // Inherited attributes count, so Authorize on a base controller marks the route as needing
        // a login.
        var needsLogin = controller.IsDefined(typeof(AuthorizeAttribute), true) || action.IsDefined(typeof(AuthorizeAttribute), true);
        return (new HttpMethod(verb.HttpMethods.First()), prefix + path, consumes?.ContentTypes.First() ?? "application/json", needsLogin);
    }

    public static TheoryData<string> Controllers()
    {
        var data = new TheoryData<string>();
        // Sorted by name so the theory cases keep a stable order; the full name lets the test find
        // the type again.
        foreach (var type in typeof(BaseController).Assembly.GetExportedTypes().Where(t => t.IsSubclassOf(typeof(BaseController))).OrderBy(t => t.Name))
        {
            data.Add(type.FullName);
        }

        return data;
    }

    /// <summary>
    /// The client goes first, and the service stops before the container that resolved it is
    /// disposed.
    /// </summary>
    public void Dispose()
    {
        Client.Dispose();
        Service.Stop();
        Container.Dispose();
    }
}
