/*
 * Tests the caching service's web API framework one piece at a time. The login provider is built
 * through AuthenticationRegistrator, and two private fakes stand behind it: a certificate provider
 * and an authorization manager that accepts one fixed redirect token. The throttling and API hash
 * middlewares are driven with bare DefaultHttpContext objects, and each middleware test counts
 * calls to its next delegate, so a rejected request shows up twice: as a status code and as a call
 * that never happened. A Swagger operation filter is checked on its own.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.Middleware;
using Cyleno.Reporter.ReportEntities;
using Xunit;

namespace CachingService.Tests;

public class WebApiFrameworkTests
{
    /// <summary>
    /// Makes one self-signed certificate per instance and returns it for both HTTPS and security,
    /// so within one container both roles share a single key pair.
    /// </summary>
    private sealed class TestCertificateProvider : IWebApiCertificateProvider
    {
        private readonly X509Certificate2 _certificate;

        public TestCertificateProvider()
        {
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=caching-service-test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // The validity window runs from a day before creation to a day after, so the
            // certificate is already valid when the test uses it.
            _certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        }

        public X509Certificate2 GetHttpsCertificate() => _certificate;
        public X509Certificate2 GetSecurityCertificate() => _certificate;
    }

    /// <summary>
    /// Accepts exactly good-redirect-token and reports the same ReporterUid on every call, which
    /// the login test compares with the identity parsed from the token. The two issuing methods
    /// throw NotSupportedException, so any path that reaches them fails the test.
    /// </summary>
    private sealed class ReporterAuthorization : IReporterAuthorizationManager
    {
        public readonly Guid ReporterUid = Guid.NewGuid();

        public Task<AuthorizationResult> AuthorizeReporter(string jwtToken) =>
            Task.FromResult(new AuthorizationResult(jwtToken == "good-redirect-token", ReporterUid));

        public Task<string> IssueAuthorizationTokenForReporterClient(string reporterId) => throw new NotSupportedException();
        public Task<string> IssueAuthorizationTokenForDelayedConnection(Guid reporterId) => throw new NotSupportedException();
    }

    [Fact]
    public async Task Login_IssuesBearerTokenForTheReporter_AndRefreshTokenWorksOnce()
    {
        // The instance is registered rather than the type, so the test keeps a reference and can
        // read its ReporterUid.
        var authorization = new ReporterAuthorization();
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton<IWebApiCertificateProvider, TestCertificateProvider>();
        services.AddSingleton<IReporterAuthorizationManager>(authorization);
        services.AddSingleton(Options.Create(new WebApiHostConfiguration
        {
            AccessTokenLifetime = TimeSpan.FromMinutes(15),
            RefreshTokenLifetime = TimeSpan.FromHours(1)
        }));
        new AuthenticationRegistrator(services).Register();
        using var provider = services.BuildServiceProvider();
        var login = provider.GetRequiredService<ILoginProvider>();

        var token = await login.AuthenticateByRedirectToken("good-redirect-token", "127.0.0.1");

        // The access token passes the Bearer scheme's validation and carries the reporter's identity.
        var bearer = provider.GetRequiredService<IOptionsMonitor<JwtBearerOptions>>().Get("Bearer");
        // ValidateToken throws if any check in the Bearer scheme's TokenValidationParameters
        // rejects the token, so getting a principal back is itself the first assertion.
        var principal = new JwtSecurityTokenHandler().ValidateToken(token.AccessToken, bearer.TokenValidationParameters, out _);
        Assert.True(UserSessionIdentity.TryParse(principal.Claims, out var identity));
        Assert.Equal(authorization.ReporterUid, identity.ReporterUid);
        Assert.Equal("bearer", token.TokenType);

        // A refresh token is released on use: the first refresh succeeds, a replay is refused.
        var refreshed = await login.AuthenticateByRefreshTokenAsync(new CRefreshTokenFromClient(token.RefreshToken), "127.0.0.1");
        // The refreshed pair carries a new refresh token, which leaves the old one free to be
        // replayed below.
        Assert.NotEqual(token.RefreshToken, refreshed.RefreshToken);
        await Assert.ThrowsAsync<ArgumentException>(() =>
            login.AuthenticateByRefreshTokenAsync(new CRefreshTokenFromClient(token.RefreshToken), "127.0.0.1"));

        // An access token is not accepted as a refresh token, and a bad redirect token is refused.
        await Assert.ThrowsAnyAsync<Exception>(() =>
            login.AuthenticateByRefreshTokenAsync(new CRefreshTokenFromClient(token.AccessToken), "127.0.0.1"));
        // AuthorizeReporter returns a failed result for any other token, and the login provider
        // answers it with UnauthorizedAccessException.
        await Assert.ThrowsAsync<UnauthorizedAccessException>(() => login.AuthenticateByRedirectToken("bad-token", "127.0.0.1"));
    }

    [Fact]
    public async Task Throttling_RejectsRequestsOverTheLimitPerClient_OnProtectedEndpointsOnly()
    {
        int passed = 0;
        // Only /api/oauth2/token is listed, with a limit of two requests per one-minute unit.
        var settings = new ThrottlingSettings
        {
            ProtectedEndpoints = new List<EndpointThrottlingSettings>
            {
                new() { EndpointPath = "/api/oauth2/token", TimeUnit = TimeSpan.FromMinutes(1), MaxRequestsPerTimeUnit = 2 }
            }
        };
        using var middleware = new ThrottlingMiddleware(_ => { passed++; return Task.CompletedTask; },
            NullLogger<ThrottlingMiddleware>.Instance, Options.Create(settings));

        // Builds a fresh context for each request with only the path and remote address set. The
        // status stays at DefaultHttpContext's default of 200 unless the middleware sets another.
        async Task<int> Send(string path, string address)
        {
            var context = new DefaultHttpContext();
            context.Request.Path = path;
            context.Connection.RemoteIpAddress = IPAddress.Parse(address);
            await middleware.InvokeAsync(context);
            return context.Response.StatusCode;
        }

        Assert.Equal(200, await Send("/api/oauth2/token", "127.0.0.1"));
        // This path differs only in letter case yet counts against the same limit, so the next
        // request is the third and is refused.
        Assert.Equal(200, await Send("/api/OAuth2/token", "127.0.0.1"));
        Assert.Equal(429, await Send("/api/oauth2/token", "127.0.0.1"));
        Assert.Equal(200, await Send("/api/oauth2/token", "127.0.0.2"));
        Assert.Equal(200, await Send("/api/v1/data", "127.0.0.1"));
        // Four of the five requests reached the next delegate; only the 429 stopped in the
        // middleware.
        Assert.Equal(4, passed);
    }

    [Fact]
    public async Task ApiHash_MismatchIsRejectedWith417_MatchOrMissingPassesThrough()
    {
        int passed = 0;
        var middleware = new ApiHashValidatorMiddleware(_ => { passed++; return Task.CompletedTask; });

        async Task<int> Send(string hash)
        {
            var context = new DefaultHttpContext();
            // A null argument leaves the header out entirely, and the middleware lets that through
            // like a match.
            if (hash != null)
                context.Request.Headers["x-api-hash"] = hash;
            await middleware.InvokeAsync(context);
            return context.Response.StatusCode;
        }

        Assert.Equal(417, await Send("other-hash"));
        Assert.Equal(200, await Send(ReportsEntityContext.EntityHash));
        Assert.Equal(200, await Send(null));
        Assert.Equal(2, passed);
    }

    [Fact]
    public void ConsumesFilter_LeavesAGetOperationWithoutARequestBody()
    {
        var filter = new ConsumesProducesOperationFilter("application/json", new[] { "application/json" }, new[] { "application/json" });
        // The test method itself serves as the action's MethodInfo; it takes no parameters, so no
        // argument of the action asks for a body.
        var method = typeof(WebApiFrameworkTests).GetMethod(nameof(ConsumesFilter_LeavesAGetOperationWithoutARequestBody))!;
        var description = new ApiDescription { HttpMethod = "GET", ActionDescriptor = new ControllerActionDescriptor { MethodInfo = method } };
        var operation = new OpenApiOperation();

        // The schema generator and schema repository are passed as null; for this GET operation
        // the filter completes without them.
        filter.Apply(operation, new OperationFilterContext(description, null, null, method));

        Assert.Null(operation.RequestBody);
    }
}
