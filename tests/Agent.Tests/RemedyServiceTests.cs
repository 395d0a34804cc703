using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.RemedyService;
using MelneRio.Agent.RemedyService.Interface;
using MelneRio.Enums;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The remedy satellite (037) started in-process as its Main does, joined to an agent-side ChannelHost; its contract
/// runs the backup server's cmdlets, here those of a PowerShell module that the test writes and that logs each call.
/// </summary>
public class RemedyServiceTests : IDisposable
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
    private readonly string _folder = Directory.CreateTempSubdirectory("remedy").FullName;
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own port and temporary folder.
    /// </summary>
    private readonly int _port = FreePort();

    /// <summary>
    /// Two VMs share the name 'web' and differ only by Uuid, so AddVmToJob must select by uid.
    /// Get-VBRJob filters with -like, so 'Daily [1]' is found only if its brackets reach the script
    /// in a literal-matching form. Log writes calls.txt beside the module, which is where Calls()
    /// reads.
    /// </summary>
    private const string Module = """
        $script:vms = @([pscustomobject]@{ Name = 'web'; Uuid = [guid]'11111111-1111-1111-1111-111111111111' },
                        [pscustomobject]@{ Name = 'web'; Uuid = [guid]'22222222-2222-2222-2222-222222222222' })
        function Log([string]$text) { Add-Content (Join-Path $PSScriptRoot 'calls.txt') $text }
        function Connect-VBRServer { Log 'connect' }
        function Disconnect-VBRServer { Log 'disconnect' }
        function Get-VBRJob([string]$Name) { @('Daily [1]', 'Weekly') | Where-Object { $_ -like $Name } | ForEach-Object { [pscustomobject]@{ Name = $_ } } }
        function Start-VBRJob($Job, [switch]$RunAsync, [switch]$StartChainedJobs) {
            if (-not $Job) { throw 'Job not found' }
            Log "start $($Job.Name) chained=$StartChainedJobs"
        }
        function Find-VBRViEntity([string]$Name) { $script:vms | Where-Object { $_.Name -like $Name } }
        function Add-VBRViJobObject($Entities, [string]$Job, [switch]$Force) { Log "add $($Entities.Uuid) to $Job force=$Force" }
        """;

    /// <summary>
    /// Recursive, because the folder also holds the module and calls.txt.
    /// </summary>
    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task StartJobRunsTheCmdletsInOneSessionThatConnectsAndDisconnects()
    {
        await RunAsync(remedy => remedy.StartJob("Daily [1]", true));

        // The name is matched literally although [1] is a wildcard character class.
        Assert.Equal(new[] { "connect", "start Daily [1] chained=True", "disconnect" }, Calls());
    }

    [Fact]
    public async Task AddVmToJobTakesTheVmWithTheGivenUidAndForcesWithoutGeolocationCheck()
    {
        await RunAsync(remedy => remedy.AddVmToJob("web", "22222222-2222-2222-2222-222222222222", EntityType.EvteTo, "Weekly", false));

        // Index 0 is the session's 'connect'. Force comes out True even though the call passes
        // false.
        Assert.Equal("add 22222222-2222-2222-2222-222222222222 to Weekly force=True", Calls()[1]);
    }

    [Fact]
    public async Task ScriptErrorsReachTheCallerAndTheSessionStillDisconnects()
    {
        await RunAsync(remedy =>
        {
            Assert.Contains("Job not found", Assert.ThrowsAny<Exception>(() => remedy.StartJob("Monthly", false)).Message);
            // A VM kind that the service cannot look up fails before the backup script, and disconnects too.
            Assert.ThrowsAny<ArgumentException>(() => remedy.StartQuickBackup("web", "x", EntityType.Job));
        });

        // Every call opens and closes its own session. The second connects before its VM kind is
        // rejected, so it logs a connect too.
        Assert.Equal(new[] { "connect", "disconnect", "connect", "disconnect" }, Calls());
    }

    private string[] Calls() => File.ReadAllLines(Path.Combine(_folder, "calls.txt"));

    private async Task RunAsync(Action<IRemedyService> calls)
    {
        // Written before the satellite starts. The args below point both platform settings at this
        // one file.
        File.WriteAllText(Path.Combine(_folder, "vbr.psm1"), Module);
        var agent = new RegisteringAgent();
        var agentHost = new ChannelHost(_port, new HostConfiguration { PierName = "Agent", IPListeningStrategy = new IPv6LoopbackV4Strategy() })
        {
            MessageSerializer = ProtobufNetSerializerFactory.Create()
        };
        agentHost.PublishSingleton(agent);
        await agentHost.StartAsync(CancellationToken.None);
        var module = Path.Combine(_folder, "vbr.psm1");
        // A 0.2 s reconnect delay keeps any retry of the agent connection well inside the 30 s
        // waits.
        var args = new[]
        {
            "--Config=" + Path.Combine(_folder, "satellite.yaml"), "--AgentId:Value=" + Guid.NewGuid(), "--Connection:Enable=true",
            "--Connection:AgentPort=" + _port, "--Connection:ReconnectDelay=00:00:00.2",
            "--RemedyService:VbrPowershellModule:Linux=" + module, "--RemedyService:VbrPowershellModule:Windows=" + module
        };
        // The program's own service registrations, as its Main hands them to the satellite host.
        var registerServices = typeof(Program).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static)!
            .CreateDelegate<Action<HostBuilderContext, IServiceCollection>>();
        // RegisterServices is found by name through reflection. Renaming it or changing its
        // signature fails here at run time, not at compile time.
        var host = new HostBuilder().ConfigureSatellite<RemedyServiceConfig>(RemedyPackage.SatelliteType, args, registerServices, (_, _) => { })
            .BuildSatelliteSafe();
        // Run on the pool so the test can go on. The task's result is the exit code, expected to
        // be 0 after the stop.
        var run = Task.Run(host.RunSatelliteSafe);
        try
        {
            // The satellite's registration with the agent is the signal that it is up. WaitAsync
            // throws TimeoutException after 30 s.
            var satellite = await agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            Assert.Equal(RemedyPackage.SatelliteType, satellite.Info.SatelliteType);
            // The contract calls block, so they run on the pool, where the 30 s timeout can cut
            // them off.
            await Task.Run(() => calls(satellite.EndPoint.GetProxyFor<IRemedyService>())).WaitAsync(Wait);
        }
        finally
        {
            // Stops the satellite even when an assertion failed, and before the agent host it is
            // connected to.
            host.Services.GetRequiredService<IHostApplicationLifetime>().StopApplication();
            Assert.Equal(0, await run.WaitAsync(Wait));
            agentHost.Stop();
        }
    }

    private static int FreePort()
    {
        // Port 0 lets the OS choose a free port. It is released again at once, so it could be
        // taken before the host binds it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// The agent's side of a satellite's registration: it answers with a normally working agent.
    /// </summary>
    internal sealed class RegisteringAgent : IAgentContract
    {
        public Channel<(SatelliteConnectionRegistrationInfo Info, ChannelEndPoint EndPoint)> Registrations { get; } =
            Channel.CreateUnbounded<(SatelliteConnectionRegistrationInfo, ChannelEndPoint)>();

        public SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo)
        {
            // The caller's end point is how the test reaches the satellite's own contract.
            // TryWrite on an unbounded channel does not fail.
            Registrations.Writer.TryWrite((registrationInfo, InvocationContext.Current.EndPoint));
            return SatelliteRegistrationResult.Success(new AgentStatusInfo
            {
                AgentId = registrationInfo.AgentId, AgentType = AgentType.Master, HostName = "agent", Version = new Version(1, 0),
                Status = AgentStatus.Connected, AgentWorkMode = AgentWorkMode.Normal, InstanceId = new AgentInstanceId(Guid.NewGuid())
            });
        }

        /// <summary>
        /// These tests never call the rest of the agent contract.
        /// </summary>
        public AgentStatusInfo GetAgentStatusInfo() => throw new NotSupportedException();
        public void ChangeWorkMode(AgentWorkMode agentWorkMode) => throw new NotSupportedException();
        public AgentPackageVersionsResponse GetPackageVersions() => throw new NotSupportedException();
        public Task<PackageInstallResponse> UpgradePackageAsync(RpcUserStream stream, bool allowDowngrade, CancellationToken cancel) => throw new NotSupportedException();
        public Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken) => throw new NotSupportedException();
        public void StartReconnect() => throw new NotSupportedException();
        public Task GetLogs(DateTime fromDate, bool attachDatabase, RpcUserStream stream) => throw new NotSupportedException();
    }
}
