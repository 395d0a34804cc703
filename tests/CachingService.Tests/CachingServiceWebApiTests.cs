using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.CertificateManagement;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.WebApi;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace CachingService.Tests;

/// <summary>083's certificate provider and 084's request logger and login blocking.</summary>
public class CachingServiceWebApiTests
{
    private sealed class NoCertificates : ICertificateRepository
    {
        public X509Certificate2 GetCertificate(string thumbprint) => null;
    }

    private sealed record Blocking(TimeSpan BlockingUserTimePeriod, TimeSpan BlockingIpTimePeriod, int MaxFailedUserAttempts, int MaxFailedIpAttempts)
        : IUserBlockingSettings;

    [Fact]
    public void CertificateProvider_KeepsItsTemporaryCertificate_WhileTheConfiguredOneIsMissing()
    {
        var builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder();
        // A well-formed thumbprint that NoCertificates never resolves.
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string> { ["WebApiHost:HttpsCertificateThumbprint"] = "0123456789ABCDEF0123456789ABCDEF01234567" });
        builder.InitializeWebApi(builder.Configuration);
        // Added after InitializeWebApi because the last registration wins for a single resolve, so
        // the provider never finds the configured certificate.
        builder.Services.AddSingleton<ICertificateRepository, NoCertificates>();
        using var host = builder.Build();
        var provider = host.Services.GetRequiredService<IWebApiCertificateProvider>();

        var first = provider.GetHttpsCertificate();
        // Repeated calls must return the same temporary certificate instead of building a new one
        // each time.
        Assert.Same(first, provider.GetHttpsCertificate());
        Assert.NotNull(first.GetRSAPublicKey()); // not disposed
    }

    [Fact]
    public async Task RequestLogger_PassesADownstreamErrorOn_AndPutsTheResponseBodyBack()
    {
        // The next delegate throws while response logging is on, so the original body stream has
        // to be restored on the error path too.
        var logger = new CRequestLoggerMiddleware(_ => throw new InvalidOperationException("failed"),
            NullLogger<CRequestLoggerMiddleware>.Instance, Options.Create(new RequestLoggingSettings { NeedLogResponse = true }));
        var context = new DefaultHttpContext();
        var body = context.Response.Body;

        await Assert.ThrowsAsync<InvalidOperationException>(() => logger.InvokeAsync(context));
        Assert.Same(body, context.Response.Body);
    }

    [Fact]
    public async Task UserBlocking_KeepsABlockedAddressBlocked_AfterTheUsersCountExpires()
    {
        // The user's failures count for 1 second, the address's for an hour; one failure blocks the address.
        var blocking = new UserBlockingService(new Blocking(TimeSpan.FromSeconds(1), TimeSpan.FromHours(1), 5, 1));
        await Task.Delay(300); // past the first clean-up sweep; the next one comes a second later
        await blocking.FailedLoginAsync("admin", "10.0.0.5");
        // 1.2 s is past the user's 1 s window and past a clean-up sweep, so only the address's
        // hour-long block can still refuse the login.
        await Task.Delay(1200);

        // A refused login shows up as an AuthenticationException.
        await Assert.ThrowsAsync<AuthenticationException>(() => blocking.ProceedToLogin("admin", "10.0.0.5"));
    }
}
