// Stands in for the backup server's data service: the HTTPS host on 127.0.0.1 that serves it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace BackupServerStandIn;

/// <summary>
/// The port the service is bound to (known once started).
/// </summary>
public sealed class StandInEndpoint
{
    public int Port { get; internal set; }
}

/// <summary>
/// Serves the data-collect services over HTTPS (HTTP/2) on 127.0.0.1:port, and the identity token
/// endpoint on the same address (path "/"). The certificate is made at start, self-signed for
/// 127.0.0.1 and localhost; a client trusts it as it would a server certificate from its own
/// authority (e.g. in its trusted root store).
/// </summary>
public sealed class StandInServer : IAsyncDisposable
{
    private readonly WebApplication _app;

    private StandInServer(WebApplication app, X509Certificate2 certificate, int port)
    {
        _app = app;
        Certificate = certificate;
        Port = port;
    }

    public X509Certificate2 Certificate { get; }

    public int Port { get; }

    public TokenService Tokens => _app.Services.GetRequiredService<TokenService>();

    /// <summary>
    /// Port 0 picks a free port.
    /// </summary>
    public static async Task<StandInServer> StartAsync(DataStore store, int port = 0, LogLevel logLevel = LogLevel.Warning)
    {
        var certificate = CreateCertificate();
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.SetMinimumLevel(logLevel);
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen =>
        {
            listen.Protocols = HttpProtocols.Http1AndHttp2;
            listen.UseHttps(certificate);
        }));
        var endpoint = new StandInEndpoint();
        builder.Services.AddSingleton(store);
        builder.Services.AddSingleton(endpoint);
        builder.Services.AddSingleton<TokenService>();
        builder.Services.AddGrpc(options => options.Interceptors.Add<BearerTokenCheck>());

        var app = builder.Build();
        app.MapGrpcService<ConnectionService>();
        app.MapGrpcService<BackupServerService>();
        app.MapGrpcService<SbJobService>();
        app.MapGrpcService<ObjectRestorePointService>();
        app.MapGrpcService<ExternalPlatformService>();
        var tokens = app.Services.GetRequiredService<TokenService>();
        app.MapGet("/", () => "identity service");
        app.MapPost("/", tokens.Handle);

        await app.StartAsync();
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        endpoint.Port = new Uri(address).Port;
        return new StandInServer(app, certificate, endpoint.Port);
    }

    /// <summary>
    /// Completes when the host is told to stop (Ctrl+C, SIGTERM).
    /// </summary>
    public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

    private static X509Certificate2 CreateCertificate()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=BackupServerStandIn", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddIpAddress(IPAddress.Loopback);
        names.AddDnsName("localhost");
        request.CertificateExtensions.Add(names.Build());
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddDays(30));
        return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
    }

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
        Certificate.Dispose();
    }
}
