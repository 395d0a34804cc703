using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using SelvoVio;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WinAuthService;
using Xunit;

namespace ReporterWeb.Tests;

/// <summary>
/// The Windows-login endpoint as its start composes it (Program.RegisterServices,
/// ReporterWinAuthService.Start): on Kestrel at 127.0.0.1, the settings' HTTPS port under /winauth,
/// with the certificate bound to the port (a stand-in of the reporter service's provider).
/// </summary>
public sealed class WinAuthHost : IDisposable
{
    static WinAuthHost() => ReporterPorts.UseFreePort();

    public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; } = TestCertificate.Create();
    public IContainer Container { get; }
    public IWinAuthService Service { get; }

    public WinAuthHost()
    {
        var builder = new ContainerBuilder();
        Program.RegisterServices(builder);
        builder.RegisterInstance(StandIn<ICertProviderService>.Create((m, _) => m.Name == nameof(ICertProviderService.TryGetBindedCert) ? Certificate : null).Service);
        Container = builder.Build();
        Service = Container.Resolve<IWinAuthService>();
        Service.Start();
    }

    public void Dispose()
    {
        Service.Stop();
        Container.Dispose();
    }
}

[Collection(ReporterPorts.Name)]
public class WinAuthTests : IClassFixture<WinAuthHost>
{
    private readonly WinAuthHost _host;

    public WinAuthTests(WinAuthHost host)
    {
        _host = host;
    }

    [Fact]
    public async Task Winauth_refuses_a_request_without_a_Windows_login()
    {
        using var client = new HttpClient(new HttpClientHandler
        {
            ServerCertificateCustomValidationCallback = (_, cert, _, _) => cert?.Thumbprint == _host.Certificate.Thumbprint
        });
        // The controller declares JSON as what it consumes.
        var body = new StringContent("{}", System.Text.Encoding.UTF8, "application/json");

        using var response = await client.PostAsync($"https://127.0.0.1:{ReporterSettings.WebApiHttpsPort}/winauth", body);

        // No Windows login offered: the Windows scheme challenges for one and the controller is not reached.
        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        Assert.Contains(response.Headers.WwwAuthenticate, h => h.Scheme == "Negotiate");
    }
}
