/*
 * Runs the agent host in-process through the shell and launches real agent processes with dotnet;
 * the two sides talk over loopback on a port picked per test. Each test rewrites the shared host
 * settings YAML beside the test binary so its folders point into a per-instance temp root and it
 * uses that port; Dispose restores the original text, kills agents that are still running and
 * deletes the root. StartShell must run before StartAgentAsync, because the agent certificate is
 * signed by the root key that the host leaves in HostStorage. Waits poll every 200 ms, bounded by
 * Wait. One test drives the status repository directly, without processes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Security.Certificates.Generators;
using MelneRio.Agent.Security.Certificates.Storage;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Shell;
using MelneRio.Agent.VbrRuntimeService.Interface;
using MelneRio.Enums;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent host (031) run by the shell (044) as its native caller runs it: the host's settings beside the program
/// (here: the test's own output folder), its database in EF's in-memory store (an empty connection string), and a
/// real agent (043's program) that connects over the channel layer with a certificate signed by the host's root.
/// </summary>
public class AgentHostTests : IDisposable
{
    /// <summary>
    /// One bound for every wait here: agent startup, registration, satellite activation and agent
    /// exit.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(90);
    /// <summary>
    /// Every test rewrites this single file, which works because xUnit runs the tests of one class
    /// one after another by default.
    /// </summary>
    private static readonly string SettingsFile = Path.Combine(AppContext.BaseDirectory, "MelneRio.Agent.Host.Settings.yaml");
    private readonly string _root = Directory.CreateTempSubdirectory("agenthost").FullName;
    /// <summary>
    /// Read when the instance is built, before the test changes the file, and written back in
    /// Dispose.
    /// </summary>
    private readonly string _settings = File.ReadAllText(SettingsFile);
    private readonly int _port = FreePort();
    /// <summary>
    /// Holds every agent started so that Dispose can kill any agent left running after a failed
    /// test.
    /// </summary>
    private readonly List<Process> _agents = new();

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, including satellite processes the agent started.
        foreach (var agent in _agents.Where(a => !a.HasExited))
            agent.Kill(true);
        File.WriteAllText(SettingsFile, _settings);
        Directory.Delete(_root, true);
    }

    [Fact]
    public void ASecondaryAgentThatLosesItsConnectionRaisesNoEvents()
    {
        ProtobufSurrogates.RegisterSurrogatesIfRequired();
        var repository = new AgentStatusRepository(NullLogger<AgentStatusRepository>.Instance);
        var agentId = new AgentId(Guid.NewGuid());
        var instanceId = new AgentInstanceId(Guid.NewGuid());
        // Product info that marks the agent as the secondary of a high-availability pair; the test
        // expects this role to keep the status change from raising an event.
        var secondary = new MonitoredProductsInfo
        {
            Vbr = new VbrInstanceInfo { HighAvailability = new VbrHighAvailabilityInfo { HighAvailabilityEnabled = true, Role = VbrHighAvailabilityRole.Secondary } }
        };
        // One update stores both the Connected status and the product info for this agent
        // instance.
        repository.UpdateAgentInfo(agentId, instanceId, new() { new AgentStatusInfo { AgentId = agentId, InstanceId = instanceId, Status = AgentStatus.Connected }, secondary }, false);
        var events = new List<AgentStatusChange>();
        // Subscribed after the update, so the list records only changes caused by the
        // invalidation.
        repository.AgentStatusChangedEvent += (_, change) => events.Add(change);

        repository.InvalidateAgentConnectionStatus(agentId, instanceId);

        // The status still changes to Inaccessible; only the event is expected to stay silent.
        Assert.Equal(AgentStatus.Inaccessible, repository.GetAgentStatus(agentId, instanceId)!.Status);
        Assert.Empty(events);
    }

    [Fact]
    public async Task TheShellStartsTheHost_AnAgentRegistersSendsHeartbeatsAndReceivesItsSatellitePackage()
    {
        // The package must be in the host's package folder before the shell starts, so that the
        // host's package task can find it.
        PackSatellite(Path.Combine(_root, "HostPackages"), "TestSatellite", "tests/AgentTestSatellite");
        var shell = StartShell();
        var connected = new TaskCompletionSource<IAgentConnectedArgs>();
        // TrySetResult tolerates the event firing again, for example after a reconnect.
        shell.OnAgentConnected += args => connected.TrySetResult(args);
        var satellites = new ConcurrentQueue<(AgentId, SatelliteId, SatelliteStatusInfo)>();
        // The event is raised on host threads while the test polls, so the queue must be
        // concurrent.
        shell.SatelliteStatusChangedEvent += (agent, satellite, info) => satellites.Enqueue((agent, satellite, info));
        try
        {
            var agentId = Guid.NewGuid();
            await StartAgentAsync(agentId);

            // Registration over the channel layer.
            Assert.Equal(agentId, (await connected.Task.WaitAsync(Wait)).AgentId);
            // The stored state keeps the status as an int, so the enum is cast before comparing.
            Assert.Equal((int)AgentStatus.Connected, shell.FindAgentState(agentId)!.Status);

            // The host's package task: the distributor sends the agent the package it lacks, the agent installs and
            // starts it, and its heartbeats bring the satellite's state back to the host.
            var testSatellite = new SatelliteId(new AgentId(agentId), new SatelliteType("TestSatellite"));
            await WaitForAsync(() => satellites.Any(s => s.Item2.Equals(testSatellite) && s.Item3.Status == SatelliteStatus.Active));
            // Exactly one package file reached the Packages folder named in the agent's config.
            Assert.Single(Directory.GetFiles(Path.Combine(_root, "Agent", "Packages"), "TestSatellite*.zip"));
        }
        finally
        {
            StopAgents();
            shell.Stop();
        }
    }

    [Fact]
    public async Task AnAgentsConnectionIsReportedOncePerChannel()
    {
        var shell = StartShell();
        // Reads the shell's private server field by reflection to watch connections at channel
        // level, which AgentShell does not expose.
        var server = (IOneAgentHostServer)typeof(AgentShell).GetField("_agentHostServer", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(shell)!;
        var channels = new ConcurrentQueue<Guid>();
        server.OnClientConnected += channel => channels.Enqueue(channel.ChannelId);
        var registered = new TaskCompletionSource<IAgentConnectedArgs>();
        shell.OnAgentConnected += args => registered.TrySetResult(args);
        try
        {
            await StartAgentAsync(Guid.NewGuid());
            await registered.Task.WaitAsync(Wait);

            Assert.NotEmpty(channels);
            // The sequence equals its Distinct only when no channel id repeats, that is, when each
            // channel was reported once.
            Assert.Equal(channels.Distinct(), channels);
        }
        finally
        {
            StopAgents();
            shell.Stop();
        }
    }

    [Fact]
    public async Task AnAgentPutOnHoldStaysOnHold_ItsStateIsStoredInTheHostsDatabase()
    {
        var shell = StartShell();
        var registrations = new ConcurrentQueue<IAgentConnectedArgs>();
        shell.OnAgentConnected += registrations.Enqueue;
        try
        {
            var agentId = Guid.NewGuid();
            await StartAgentAsync(agentId);
            await WaitForAsync(() => registrations.Count == 1);
            // Done after the first registration, so the hold state is stored before the restart.
            shell.PutAgentOnHold(agentId);

            // The restarted agent starts in the normal mode; its registration is answered from the stored state.
            StopAgents();
            await StartAgentAsync(agentId);
            await WaitForAsync(() => registrations.Count == 2);
            // Both fields must match; Connected shows that the re-registration has finished, and
            // OnHold shows the stored state was applied to it.
            await WaitForAsync(() => shell.FindAgentState(agentId) is { WorkMode: (int)AgentWorkMode.OnHold, Status: (int)AgentStatus.Connected });
        }
        finally
        {
            StopAgents();
            shell.Stop();
        }
    }

    [Fact]
    public async Task TheRuntimeServiceControllerAnswersTheStatesThatTheAgentsRuntimeServiceSatelliteReads()
    {
        // The JSON file from the test output is copied beside the satellite's program inside the
        // package.
        PackSatellite(Path.Combine(_root, "HostPackages"), "VbrRuntimeService", "045_MelneRioAgentVbrRuntimeService",
            Path.Combine(AppContext.BaseDirectory, "wmi-repository.json"));
        // Only this package type is listed for sync, so no test satellite is installed in this
        // test.
        var shell = StartShell("VbrRuntimeService");
        var satellites = new ConcurrentQueue<(SatelliteId, SatelliteStatusInfo)>();
        shell.SatelliteStatusChangedEvent += (_, satellite, info) => satellites.Enqueue((satellite, info));
        // Fixed entity id queried below, both before and after the satellite is started.
        var repository = Guid.Parse("aaaaaaaa-0000-0000-0000-000000000001");
        try
        {
            var agentId = Guid.NewGuid();
            await StartAgentAsync(agentId);
            var satellite = new SatelliteId(new AgentId(agentId), SatelliteType.VbrRuntimeService);
            await WaitForAsync(() => satellites.Any(s => s.Item1.Equals(satellite) && s.Item2.Status == SatelliteStatus.Active));
            var controller = shell.GetVbrRuntimeServiceController();
            // This agent reports no backup server of version 12, so the controller has left the satellite idle.
            Assert.Equal(0, controller.GetRuntimeServiceState(agentId, (int)EntityType.Repository, repository));

            // Started as the controller starts it for such a server (through the host's channel to the satellite).
            var contract = (IVbrRuntimeServiceContract)typeof(AgentShell).GetMethod("GetRemoteContract", BindingFlags.NonPublic | BindingFlags.Instance)!
                .MakeGenericMethod(typeof(IVbrRuntimeServiceContract)).Invoke(shell, new object[] { new AgentId(agentId), SatelliteType.VbrRuntimeService })!;
            await contract.EnsureRunningAsync(TimeSpan.FromMilliseconds(200), TimeSpan.FromSeconds(10), CancellationToken.None);
            // Waits until the tape entry reaches 3 before reading the other entries, so they are
            // read only once the states have arrived.
            await WaitForAsync(() => controller.GetRuntimeServiceState(agentId, (int)EntityType.Tape, Guid.Parse("cccccccc-0000-0000-0000-000000000001")) == 3);
            Assert.Equal(1, controller.GetRuntimeServiceState(agentId, (int)EntityType.Repository, repository));
            Assert.Equal(2, controller.GetRuntimeServiceState(agentId, (int)EntityType.Proxy, Guid.Parse("bbbbbbbb-0000-0000-0000-000000000001")));
            // The backup server's namespace has no class of jobs, and a backup server host is not an entity type of it.
            Assert.Equal(0, controller.GetRuntimeServiceState(agentId, (int)EntityType.Job, repository));
            // BackupServer is rejected with an exception rather than answered with 0.
            Assert.Throws<ArgumentException>(() => controller.GetRuntimeServiceState(agentId, (int)EntityType.BackupServer, repository));
        }
        finally
        {
            StopAgents();
            shell.Stop();
        }
    }

    /// <summary>
    /// The host's settings as the caller's installation writes them, then the shell as the caller creates it.
    /// </summary>
    private AgentShell StartShell(string packageTypes = "TestSatellite")
    {
        // Created before the settings name it as the host's storage folder.
        Directory.CreateDirectory(Path.Combine(_root, "HostStorage"));
        // Each Replace needs its exact text in the shipped settings file; if that text changes,
        // the Replace does nothing and the host runs with the file's own values.
        File.WriteAllText(SettingsFile, _settings
            .Replace("Config: MelneRio.Agent.Host.local.yaml", $"Config: {Path.Combine(_root, "host.local.yaml")}")
            .Replace("Windows: HostPackages\n    Linux: HostPackages", $"Windows: {_root}/HostPackages\n    Linux: {_root}/HostPackages")
            .Replace("Folders:\n", $"Folders:\n  StorageFolder:\n    Windows: {_root}/HostStorage\n    Linux: {_root}/HostStorage\n")
            .Replace("Windows: Logs\n    Linux: Logs", $"Windows: {_root}/HostLogs\n    Linux: {_root}/HostLogs")
            .Replace("SyncPackageTypes: [LogAnalyzer, RemedyService, VbrRuntimeService, DataCollectionService]", $"SyncPackageTypes: [{packageTypes}]")
            .Replace("Port: 2805", $"Port: {_port}")
            .Replace("TaskCheckInterval: 00:00:10", "TaskCheckInterval: 00:00:01"));
        var shell = new AgentShell();
        shell.Start();
        return shell;
    }

    /// <summary>
    /// 043's agent program with its own folders, connecting to the host on localhost with a certificate signed by
    /// the host's root certificate (as the host issues agent certificates).
    /// </summary>
    private async Task StartAgentAsync(Guid agentId)
    {
        var folder = Path.Combine(_root, "Agent");
        var config = Path.Combine(folder, "agent.local.yaml");
        // The config is written only on an agent's first start in a test, so a restart reuses its
        // identity and certificate.
        if (!File.Exists(config))
        {
            var instanceId = Guid.NewGuid();
            Directory.CreateDirectory(Path.Combine(folder, "Storage"));
            // Among the PEM key pairs the host stored, Single picks the one whose key usage allows
            // signing certificates, and it throws if there are none or several.
            using var root = Directory.GetFiles(Path.Combine(_root, "HostStorage"), "*_key.pem")
                .Select(key => X509Certificate2.CreateFromPemFile(key.Replace("_key.pem", ".pem"), key))
                .Single(c => c.Extensions.OfType<X509KeyUsageExtension>().Any(u => u.KeyUsages.HasFlag(X509KeyUsageFlags.KeyCertSign)));
            using var certificate = new ServerCertificateGenerator(NullLogger.Instance)
                .GenerateAgentCertificate(root, new AgentInfo(new AgentId(agentId), new AgentInstanceId(instanceId), "localhost", null), "");
            // The certificate goes into the agent's Storage folder, which the config below names
            // as its StorageFolder, and the config refers to it by thumbprint.
            new LinuxCertificateStore(new Folders(new CrossPlatformPath(Path.Combine(folder, "Storage"), Path.Combine(folder, "Storage"))),
                NullLoggerFactory.Instance).SaveCertificate(certificate);

            // One-second heartbeat and reconnect delays keep the tests short; DisableValidation is
            // set because the packages built here carry no signatures.
            var lines = new List<string>
            {
                "AgentId:", $"  Value: {agentId}", "InstanceId:", $"  Value: {instanceId}", "AgentType: Worker",
                "Connection:", "  Enable: true", "  HostName: localhost", $"  Port: {_port}", $"  ClientCertThumbprint: {certificate.Thumbprint}",
                "  HeartbeatPeriod: 00:00:01", "  ReconnectShortRetryDelay: 00:00:01", "Satellites:", "  DisableValidation: true", "Folders:"
            };
            foreach (var name in new[] { "Satellites", "Packages", "Storage" })
                lines.AddRange(new[] { $"  {name}Folder:", $"    Windows: {Path.Combine(folder, name)}", $"    Linux: {Path.Combine(folder, name)}" });
            lines.AddRange(new[] { "Logging:", "  LogsFolder:", $"    Windows: {Path.Combine(folder, "Logs")}", $"    Linux: {Path.Combine(folder, "Logs")}" });
            File.WriteAllLines(config, lines);
        }

        var agent = new Process
        {
            StartInfo = new ProcessStartInfo("dotnet", $"\"{Path.Combine(Build("043_MelneRioAgentService"), "MelneRio.Agent.Service.dll")}\" --Config={config}")
            {
                WorkingDirectory = folder,
                RedirectStandardOutput = true,
                UseShellExecute = false
            }
        };
        var output = new ConcurrentQueue<string>();
        agent.OutputDataReceived += (_, e) => { if (e.Data != null) output.Enqueue(e.Data); };
        agent.Start();
        _agents.Add(agent);
        agent.BeginOutputReadLine();
        // Waits for the agent to print Started or to exit; the assert then shows the captured
        // output if it exited.
        await WaitForAsync(() => output.Contains("Started") || agent.HasExited);
        Assert.False(agent.HasExited, string.Join("\n", output));
    }

    /// <summary>
    /// Asks the agents to shut down as the system does (SIGTERM) and waits for them and their satellites.
    /// </summary>
    private void StopAgents()
    {
        foreach (var agent in _agents.Where(a => !a.HasExited))
        {
            // Sends signal 15 through libc so the agent can shut down in order; this call needs a
            // Unix libc.
            kill(agent.Id, 15);
            // If the agent has not exited within Wait, the whole process tree is killed.
            if (!agent.WaitForExit(Wait))
                agent.Kill(true);
        }
    }

    [DllImport("libc", SetLastError = true)]
    private static extern int kill(int pid, int signal);

    /// <summary>
    /// A satellite's program folder (the project's build, with the given files beside the program) and its
    /// manifest.xml, zipped as the host keeps satellite packages.
    /// </summary>
    private static void PackSatellite(string folder, string type, string project, params string[] files)
    {
        var build = Build(project);
        Directory.CreateDirectory(folder);
        // The package is named <type>_1.0.zip, matching the Version written in its manifest.
        using var zip = ZipFile.Open(Path.Combine(folder, $"{type}_1.0.zip"), ZipArchiveMode.Create);
        // Folder entries are written explicitly, as zip tools write them, and file entries use
        // paths relative to the build under the type folder.
        zip.CreateEntry($"{type}/");
        foreach (var directory in Directory.GetDirectories(build, "*", SearchOption.AllDirectories))
            zip.CreateEntry($"{type}/{Path.GetRelativePath(build, directory)}/");
        foreach (var file in Directory.GetFiles(build, "*", SearchOption.AllDirectories))
            zip.CreateEntryFromFile(file, $"{type}/{Path.GetRelativePath(build, file)}");
        // Extra files go into the satellite folder directly, beside the program.
        foreach (var file in files)
            zip.CreateEntryFromFile(file, $"{type}/{Path.GetFileName(file)}");
        // The manifest goes beside the program and carries the current UTC time as its date.
        using var manifest = new StreamWriter(zip.CreateEntry($"{type}/manifest.xml").Open());
        manifest.Write($"<Manifest><Type>{type}</Type><Version>1.0</Version><Date>{DateTime.UtcNow:O}</Date></Manifest>");
    }

    /// <summary>
    /// A project's build output for the configuration that these tests were built in (path from the root).
    /// </summary>
    private static string Build(string project)
    {
        // The trailing separator is trimmed so that Name is the last folder; for
        // root/tests/Agent.Tests/bin/Debug/<framework>, Name is <framework>, its parent is Debug,
        // and five Parent steps reach root.
        var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        var root = output.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;
        return Path.Combine(root, project, "bin", output.Parent.Name, output.Name);
    }

    private static int FreePort()
    {
        // Port 0 lets the OS pick a free port; it is read back and the listener is released so the
        // host can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static async Task WaitForAsync(Func<bool> condition)
    {
        // A single deadline for the whole poll; the assert fails the test once it passes.
        var until = DateTime.UtcNow + Wait;
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < until, "Timed out");
            await Task.Delay(200);
        }
    }

    /// <summary>
    /// Minimal folder provider that gives the certificate store only the agent's storage folder.
    /// </summary>
    private sealed record Folders(CrossPlatformPath? StorageFolder) : IStorageFoldersProvider;
}
