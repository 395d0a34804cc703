using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Satellites;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Enums;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.Internal;
using Microsoft.Extensions.Logging;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent's satellite manager (039) with real satellite processes: tests/AgentTestSatellite, packed as the
/// agent's packages are, installed by the manager into its satellites folder and started with the dotnet host.
/// </summary>
public class AgentSatellitesTests : IAsyncLifetime
{
    /// <summary>
    /// Bounds both channel reads and polling, so a satellite that never responds fails the test
    /// instead of hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
    private static readonly SatelliteType TestSatellite = new("TestSatellite");

    /// <summary>
    /// Each test instance has its own folder; SatelliteProcesses finds this test's satellites by
    /// this path.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory("agentsatellites").FullName;
    private readonly AgentContract _agent = new();
    private ServiceProvider _provider;
    private ISatellitesRunnerManager _runner;

    /// <summary>
    /// Nothing is started here; each test starts the agent with its own options.
    /// </summary>
    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync()
    {
        // Null when a test failed before the agent was started.
        if (_provider != null)
        {
            // Also the satellites that wait for a restart or have not connected yet, which the agent's stop leaves.
            foreach (var manager in _runner.SatelliteManagers)
                manager.Stop();
            await _runner.StopAsync(CancellationToken.None);
            // The folder is deleted only after every satellite started from it has ended.
            await WaitForAsync(() => SatelliteProcesses().Count == 0);
            await _provider.DisposeAsync();
        }
        Directory.Delete(_root, true);
    }

    [Fact]
    public async Task InstallsThePackageStartsTheSatelliteAndStopsItOnShutdown()
    {
        MakePackage(new Version(1, 0));
        await StartAgentAsync();

        // The first registration proves the package was installed, started and connected.
        var registration = await _agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
        Assert.Equal(TestSatellite, registration.SatelliteType);
        var manager = _runner.GetSatelliteInstanceManager(TestSatellite);
        // Installed as "<type>_<version>" under the satellites folder.
        Assert.Equal(Path.Combine(_root, "Satellites", "TestSatellite_1.0"), manager.ServiceInfo.ServiceFolder);
        await WaitForAsync(() => manager.Status == SatelliteStatus.Active);
        Assert.Single(SatelliteProcesses());
        // The manager asks the running satellite itself over the channel it opened.
        var status = await manager.GetStatusInfoSafeAsync(CancellationToken.None);
        Assert.Equal(SatelliteStatus.Active, status.Status);
        Assert.Equal(manager.SatelliteId, status.SatelliteId);

        // Stopping the runner must end the satellite's process as well.
        await _runner.StopAsync(CancellationToken.None);

        await WaitForAsync(() => manager.Status == SatelliteStatus.Idle);
        await WaitForAsync(() => SatelliteProcesses().Count == 0);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task ASatelliteThatEndsByItselfIsRestartedUnlessRestartOnFailureIsOff(bool restartOnFailure)
    {
        // Added to the satellite's appsettings.yaml: the satellite ends itself one second after
        // start.
        MakePackage(new Version(1, 0), "TestExitAfter: 00:00:01\n");
        // Indented two spaces so that the options nest under the Satellites section, which ends
        // the agent.yaml.
        await StartAgentAsync($"  Options:\n    TestSatellite:\n      RestartOnFailure: {restartOnFailure}\n");

        var first = await _agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
        var manager = _runner.GetSatelliteInstanceManager(TestSatellite);
        if (restartOnFailure)
        {
            var second = await _agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            // A different process id proves a new process, not the same one registering twice.
            Assert.NotEqual(first.ProcessId, second.ProcessId);
        }
        else
        {
            await WaitForAsync(() => manager.Status == SatelliteStatus.Failed);
            // Longer than the one-second exit plus the one-second MaxRestartDelay, so a restart
            // would have shown by now.
            await Task.Delay(2000);
            Assert.Equal(SatelliteStatus.Failed, manager.Status);
            Assert.False(_agent.Registrations.Reader.TryRead(out _));
            Assert.Empty(SatelliteProcesses());
        }
    }

    [Fact]
    public async Task UpgradeReplacesTheRunningSatelliteAndRefusesADowngrade()
    {
        MakePackage(new Version(1, 0));
        await StartAgentAsync();
        await _agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
        var manager = _runner.GetSatelliteInstanceManager(TestSatellite);

        // Built outside the agent's PackagesFolder, so only the upgrade call delivers it.
        await using (var upgrade = File.OpenRead(MakePackage(new Version(2, 0), folder: "upload")))
        {
            // Downgrades not allowed, which the second call below relies on.
            await _runner.UpgradePackage(upgrade, false, CancellationToken.None);
        }

        await _agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
        // The upgrade reuses the existing manager rather than creating a new one.
        Assert.Same(manager, _runner.GetSatelliteInstanceManager(TestSatellite));
        Assert.Equal(new Version(2, 0), manager.ServiceInfo.ManifestInfo.Version);
        // The previous version's installation is removed.
        Assert.False(Directory.Exists(Path.Combine(_root, "Satellites", "TestSatellite_1.0")));
        await WaitForAsync(() => manager.Status == SatelliteStatus.Active);
        Assert.Single(SatelliteProcesses());

        // 1.5 is above the first 1.0 but below the installed 2.0, so the check compares against
        // what is installed now.
        await using var downgrade = File.OpenRead(MakePackage(new Version(1, 5), folder: "upload"));
        await Assert.ThrowsAsync<PackageVersionDowngradeException>(() => _runner.UpgradePackage(downgrade, false, CancellationToken.None));
    }

    [Fact]
    public async Task AnInstallationWithAnEmptyProgramFileIsNotStarted()
    {
        // The empty program file makes the installation unusable, so no manager is created for it.
        MakePackage(new Version(1, 0), alter: folder => File.WriteAllBytes(Path.Combine(folder, "AgentTestSatellite.dll"), []));
        await StartAgentAsync();

        Assert.Empty(_runner.SatelliteManagers);
        // Gives a start that should not happen time to show up.
        await Task.Delay(1000);
        Assert.Empty(SatelliteProcesses());
    }

    private async Task StartAgentAsync(string satelliteOptions = "")
    {
        // Written by hand as YAML, where indentation sets the nesting.
        var agentYaml = Path.Combine(_root, "agent.yaml");
        File.WriteAllText(agentYaml,
            $"Config: {Path.Combine(_root, "agent.local.yaml")}\nAgentId:\n  Value: {Guid.NewGuid()}\nInstanceId:\n  Value: {Guid.NewGuid()}\nAgentType: Master\n" +
            $"Folders:\n  SatellitesFolder:\n    Linux: {Path.Combine(_root, "Satellites")}\n    Windows: {Path.Combine(_root, "Satellites")}\n" +
            $"  PackagesFolder:\n    Linux: {Path.Combine(_root, "Packages")}\n    Windows: {Path.Combine(_root, "Packages")}\n" +
            "Satellites:\n  Enable: true\n  RestartDelay: 00:00:00.5\n  MaxRestartDelay: 00:00:01\n  OnStartConnectionTimeout: 00:00:30\n" +
            satelliteOptions);
        var configManager = new AgentConfigurationManager(null, agentYaml);
        var services = new ServiceCollection().AddLogging()
            .AddSingleton<IAgentConfigurationManager>(configManager)
            .Configure<OneAgentConfig>(configManager)
            .AddSingleton<IHostApplicationLifetime, ApplicationLifetime>()
            .AddSingleton<IProductsMonitoringService, NoProducts>()
            .AddSingleton<ICylenoSentrySatelliteChecker, Checker>()
            .AddSingleton<IAgentContract>(_agent);
        AgentCoreIoc.RegisterServices(services);
        WorkerAgentIoc.RegisterServices(services);
        _provider = services.BuildServiceProvider();
        _runner = _provider.GetRequiredService<ISatellitesRunnerManager>();
        // The contract needs the runner, which exists only once the provider is built; it is set
        // before StartAsync because satellites register through it.
        _agent.Runner = _runner;
        await _runner.StartAsync(CancellationToken.None);
    }

    /// <summary>
    /// A satellite package as the agent receives it: the program's folder with its manifest.xml, zipped.
    /// </summary>
    private string MakePackage(Version version, string settings = "", Action<string> alter = null, string folder = "Packages")
    {
        // Staged per version: File.Copy throws on an existing file, so calling twice with the same
        // version would fail.
        var staging = Path.Combine(_root, "staging", version.ToString());
        foreach (var file in Directory.GetFiles(SatelliteBuild(), "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(staging, "TestSatellite", Path.GetRelativePath(SatelliteBuild(), file));
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            File.Copy(file, target);
        }
        File.WriteAllText(Path.Combine(staging, "TestSatellite", "manifest.xml"),
            $"<Manifest><Type>TestSatellite</Type><Version>{version}</Version><Date>{DateTime.UtcNow:O}</Date></Manifest>");
        // Adds the settings to the build's appsettings.yaml; an empty string leaves it unchanged.
        File.AppendAllText(Path.Combine(staging, "TestSatellite", "appsettings.yaml"), settings);
        alter?.Invoke(Path.Combine(staging, "TestSatellite"));
        var package = Path.Combine(_root, folder, $"TestSatellite_{version}.zip");
        Directory.CreateDirectory(Path.GetDirectoryName(package)!);
        // With an entry for each folder, as the agent's unpacking needs.
        using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
        {
            foreach (var directory in Directory.GetDirectories(staging, "*", SearchOption.AllDirectories))
                zip.CreateEntry(Path.GetRelativePath(staging, directory).Replace('\\', '/') + "/");
            foreach (var file in Directory.GetFiles(staging, "*", SearchOption.AllDirectories))
                zip.CreateEntryFromFile(file, Path.GetRelativePath(staging, file).Replace('\\', '/'));
        }
        return package;
    }

    /// <summary>
    /// tests/AgentTestSatellite's output for the configuration that these tests were built in.
    /// </summary>
    private static string SatelliteBuild()
    {
        // Trimmed so that Name is the last folder, not empty. For
        // ".../tests/Agent.Tests/bin/Release/<framework>", four parents up is "tests", giving
        // "tests/AgentTestSatellite/bin/Release/<framework>".
        var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        var tests = output.Parent!.Parent!.Parent!.Parent!.FullName;
        return Path.Combine(tests, "AgentTestSatellite", "bin", output.Parent.Name, output.Name);
    }

    /// <summary>
    /// The processes running a program from this test's folder.
    /// </summary>
    private List<int> SatelliteProcesses() => Directory.GetDirectories("/proc")
        .Select(d => int.TryParse(Path.GetFileName(d), out var pid) ? pid : 0)
        .Where(pid => pid > 0 && ReadCommandLine(pid).Contains(_root))
        .ToList();

    /// <summary>
    /// A process may exit between listing /proc and reading its command line; it then counts as not
    /// ours.
    /// </summary>
    private static string ReadCommandLine(int pid)
    {
        try
        {
            return File.ReadAllText($"/proc/{pid}/cmdline");
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    private static async Task WaitForAsync(Func<bool> condition)
    {
        var until = DateTime.UtcNow + Wait;
        while (!condition())
        {
            // Checked before sleeping, so a condition still false at the deadline fails the test.
            Assert.True(DateTime.UtcNow < until, "Timed out");
            await Task.Delay(100);
        }
    }

    /// <summary>
    /// The agent's contract as the agent service (043) publishes it to its satellites: a registration ties the
    /// satellite's channel to its manager.
    /// </summary>
    private sealed class AgentContract : IAgentContract
    {
        public ISatellitesRunnerManager Runner { get; set; }

        public Channel<SatelliteConnectionRegistrationInfo> Registrations { get; } = Channel.CreateUnbounded<SatelliteConnectionRegistrationInfo>();

        public SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo)
        {
            // EndPoint is read inside the RPC call, and the runner is told before the test is, so
            // the manager is connected when the test resumes.
            Runner.OnSatelliteConnected(registrationInfo, InvocationContext.Current.EndPoint);
            // Unbounded, so TryWrite never fails.
            Registrations.Writer.TryWrite(registrationInfo);
            return SatelliteRegistrationResult.Success(new AgentStatusInfo
            {
                AgentId = registrationInfo.AgentId, AgentType = AgentType.Master, HostName = "agent", Version = new Version(1, 0),
                Status = AgentStatus.Connected, AgentWorkMode = AgentWorkMode.OnHold, InstanceId = new AgentInstanceId(Guid.NewGuid())
            });
        }

        public AgentStatusInfo GetAgentStatusInfo() => throw new NotSupportedException();
        public void ChangeWorkMode(AgentWorkMode agentWorkMode) => throw new NotSupportedException();
        public AgentPackageVersionsResponse GetPackageVersions() => throw new NotSupportedException();
        public Task<PackageInstallResponse> UpgradePackageAsync(RpcUserStream stream, bool allowDowngrade, CancellationToken cancel) => throw new NotSupportedException();
        public Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken) => throw new NotSupportedException();
        public void StartReconnect() => throw new NotSupportedException();
        public Task GetLogs(DateTime fromDate, bool attachDatabase, RpcUserStream stream) => throw new NotSupportedException();
    }

    private sealed class NoProducts : IProductsMonitoringService
    {
        public event EventHandler<MonitoredProductsChangedEventArgs> MonitoredProductsChanged;
        public Task StartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task<MonitoredProductsInfo> GetInstalledProductsAsync(CancellationToken cancellationToken) => Task.FromResult(new MonitoredProductsInfo());
    }

    /// <summary>
    /// Uploaded packages count as signed; installed satellites are not checked (no Security section).
    /// </summary>
    private sealed class Checker : ICylenoSentrySatelliteChecker
    {
        public void SetConfig(bool disableValidation)
        {
        }

        /// <summary>
        /// Not expected: without a Security section, installed satellites are not checked.
        /// </summary>
        public Task<bool> ValidateSignature(string satelliteFolder) => throw new NotSupportedException();

        public Task<bool> ValidateSignature(IReadOnlyList<(string Filename, string Manifest)> manifests, IEnumerable<(string Filename, byte[] Content)> files)
            => Task.FromResult(true);
    }
}
