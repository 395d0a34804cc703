using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Deployment.Updater.Exceptions;
using MelneRio.Agent.Deployment.Updater.Models;
using MelneRio.Agent.Http;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.Validation;
using Microsoft.Extensions.DependencyInjection;
using UpdaterApiStandIn;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The updater REST client (029) over the agent's HTTP client provider, against the updater stand-in
/// (stubs/UpdaterApiStandIn) serving a package folder.
/// </summary>
public class UpdaterClientTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("updaterpackages").FullName;
    private readonly UpdaterStandIn _updater;

    public UpdaterClientTests()
    {
        File.WriteAllText(Path.Combine(_folder, "cyleno-analytics_12.1.0.345-2_amd64.deb"), "package");
        // Excluded by the "cyleno-analytics*" pattern and removed by the uninstall test.
        File.WriteAllText(Path.Combine(_folder, "other-tool_2.0.rpm"), "x");
        _updater = UpdaterStandIn.Start(_folder);
    }

    public void Dispose()
    {
        _updater.Dispose();
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Each client gets its own HTTP services, so the two clients in one test share no handler.
    /// </summary>
    private ICylenoUpdaterClient Client(ICertificateValidationCallback validator) =>
        new CylenoUpdaterClientBuilder($"https://127.0.0.1:{_updater.Port}", new ServiceCollection().RegisterHttpServices()
                .BuildServiceProvider().GetRequiredService<IHttpClientProvider>(), validator)
            .Build();

    [Fact]
    public async Task GetInstalledPackages_ReportsTheVersionsOfTheMatchingPackages()
    {
        using var client = Client(new RemoteServiceCertificateValidator(_updater.Certificate.Thumbprint));

        // The "cyleno-analytics*" pattern leaves only the .deb package.
        await client.CollectInstalledPackages(CancellationToken.None);
        var packages = await client.GetInstalledPackages("cyleno-analytics*", CancellationToken.None);

        var package = Assert.Single(packages);
        Assert.Equal("cyleno-analytics", package.Name);
        Assert.Equal((0, "12.1.0.345", "2", "12.1.0.345-2"), (package.Version.Epoch, package.Version.Version, package.Version.Release, package.Version.Value));
        Assert.Equal(7, package.SizeBytes);
    }

    [Fact]
    public async Task UninstallPackages_RemovesThePackage_AndItsSessionReportsTheResult()
    {
        using var client = Client(LocalServiceCertificateValidator.Instance);
        var package = Assert.Single(await client.GetInstalledPackages("other-tool", CancellationToken.None));

        // The random id is unknown to the updater. The session ends in Error, with an Information
        // and an Error line, yet the known package is still removed.
        var sessionId = await client.UninstallPackages(new[] { package.Id, Guid.NewGuid() }, false, new System.Collections.Generic.Dictionary<string, string>(), CancellationToken.None);

        var session = await client.GetSessionResult(sessionId, CancellationToken.None);
        Assert.Equal((ESessionType.UninstallPackages, ESessionStatus.Finished, ESessionResult.Error), (session.Type, session.Status, session.Result));
        var logs = await client.GetSessionLogs(sessionId, CancellationToken.None);
        Assert.Equal(new[] { ESessionMessageSeverity.Information, ESessionMessageSeverity.Error }, logs.ConvertAll(l => l.Severity));
        Assert.False(File.Exists(Path.Combine(_folder, "other-tool_2.0.rpm")));
    }

    [Fact]
    public async Task AnUpdaterError_BecomesAnApiException_AndAnotherPinnedCertificateIsRefused()
    {
        using var client = Client(LocalServiceCertificateValidator.Instance);
        // No session has the empty id, so the updater answers 404, and that surfaces as
        // CylenoUpdaterApiException.
        var error = await Assert.ThrowsAsync<CylenoUpdaterApiException>(() => client.GetSessionResult(Guid.Empty, CancellationToken.None));
        Assert.Equal(404, error.StatusCode);
        Assert.Contains("was not found", error.ResponseMessage);

        // Pinned to a thumbprint other than the server's, the TLS connection is refused. That
        // shows up as HttpRequestException, not as an API exception.
        using var pinned = Client(new RemoteServiceCertificateValidator(new string('0', 40)));
        await Assert.ThrowsAsync<HttpRequestException>(() => pinned.GetInstalledPackages(null, CancellationToken.None));
    }
}
