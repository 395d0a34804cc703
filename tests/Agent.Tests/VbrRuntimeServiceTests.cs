/*
 * Hosts the runtime service satellite inside the test process against a fake agent. Each fact
 * starts a channel host with that agent, builds the satellite host with the program's own service
 * registrations taken by reflection, and waits for the satellite to register. It then sets the
 * work mode through the worker contract and runs the fact's calls on the service contract.
 * RunAsync bounds the registration and the calls by the same timeout, then stops the satellite and
 * expects exit code 0. Each test instance has its own temp folder and port.
 */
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
using MelneRio.Agent.VbrRuntimeService;
using MelneRio.Agent.VbrRuntimeService.Interface;
using MelneRio.Enums;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The runtime service satellite (045) started in-process as its Main does, joined to an agent-side ChannelHost; it
/// reads the backup server's components and their states from the WMI stand-in's repository, wmi-repository.json
/// beside the tests.
/// </summary>
public class VbrRuntimeServiceTests : IDisposable
{
    /// <summary>
    /// Bound for the registration, the calls and the satellite's exit.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
    /// <summary>
    /// Component ids the assertions ask states for.
    /// </summary>
    private static readonly Guid Repository = Guid.Parse("aaaaaaaa-0000-0000-0000-000000000001");
    private static readonly Guid HostRepository = Guid.Parse("aaaaaaaa-0000-0000-0000-000000000004");
    private static readonly Guid Proxy = Guid.Parse("bbbbbbbb-0000-0000-0000-000000000001");
    private static readonly Guid TapeProxy = Guid.Parse("cccccccc-0000-0000-0000-000000000001");
    private static readonly Guid WanAccelerator = Guid.Parse("eeeeeeee-0000-0000-0000-000000000001");
    /// <summary>
    /// Holds satellite.yaml. xunit makes a new instance for each fact, so every fact has its own
    /// folder and port.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("vbrruntime").FullName;
    private readonly int _port = FreePort();

    /// <summary>
    /// Removes the satellite's config folder after each fact.
    /// </summary>
    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task ContractAnswersTheStatesThatTheComponentsGiveOverWmi()
    {
        await RunAsync(AgentWorkMode.Normal, async contract =>
        {
            await contract.EnsureRunningAsync(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(10), CancellationToken.None);
            // Waits until both components report a non-zero state. There is no deadline here;
            // RunAsync ends the calls as a whole after Wait.
            while (contract.GetRuntimeServiceState(RuntimeServiceType.WanAccelerator, WanAccelerator) == 0 ||
                   contract.GetRuntimeServiceState(RuntimeServiceType.TapeProxy, TapeProxy) == 0)
                await Task.Delay(50);

            Assert.Equal(1, contract.GetRuntimeServiceState(RuntimeServiceType.Repository, Repository));
            Assert.Equal(2, contract.GetRuntimeServiceState(RuntimeServiceType.Proxy, Proxy));
            Assert.Equal(3, contract.GetRuntimeServiceState(RuntimeServiceType.TapeProxy, TapeProxy));
            Assert.Equal(5, contract.GetRuntimeServiceState(RuntimeServiceType.WanAccelerator, WanAccelerator));
            // A proxy of the tape type is polled as a tape proxy only; a repository of the host type not at all.
            Assert.Equal(0, contract.GetRuntimeServiceState(RuntimeServiceType.Proxy, TapeProxy));
            Assert.Equal(0, contract.GetRuntimeServiceState(RuntimeServiceType.Repository, HostRepository));
        });
    }

    [Fact]
    public async Task AgentOnHoldKeepsTheComponentsUnpolled()
    {
        await RunAsync(AgentWorkMode.OnHold, async contract =>
        {
            await contract.EnsureRunningAsync(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(10), CancellationToken.None);
            // Gives polling a second to run; the repository still reads 0, as the components that
            // are never polled do in the other fact.
            await Task.Delay(1000);

            Assert.Equal(0, contract.GetRuntimeServiceState(RuntimeServiceType.Repository, Repository));
        });
    }

    private async Task RunAsync(AgentWorkMode workMode, Func<IVbrRuntimeServiceContract, Task> calls)
    {
        var agent = new Agent(workMode);
        // Agent-side host on the free port, using protobuf serialization for the satellite's
        // calls.
        var agentHost = new ChannelHost(_port, new HostConfiguration { PierName = "Agent", IPListeningStrategy = new IPv6LoopbackV4Strategy() })
        {
            MessageSerializer = ProtobufNetSerializerFactory.Create()
        };
        agentHost.PublishSingleton(agent);
        await agentHost.StartAsync(CancellationToken.None);
        // Points the satellite at this test's config file, a new agent id and the host's port,
        // with a 0.2-second reconnect delay.
        var args = new[]
        {
            "--Config=" + Path.Combine(_folder, "satellite.yaml"), "--AgentId:Value=" + Guid.NewGuid(), "--Connection:Enable=true",
            "--Connection:AgentPort=" + _port, "--Connection:ReconnectDelay=00:00:00.2"
        };
        // The program's own service registrations, as its Main hands them to the satellite host.
        var registerServices = typeof(Program).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static)!
            .CreateDelegate<Action<HostBuilderContext, IServiceCollection>>();
        // Same host setup as the program's, with a no-op final callback.
        var host = new HostBuilder().ConfigureSatellite<VbrRuntimeServiceConfig>(VbrRuntimeServicePackage.SatelliteType, args,
            registerServices, (_, _) => { }).BuildSatelliteSafe();
        // RunSatelliteSafe returns the exit code that the finally block checks.
        var run = Task.Run(host.RunSatelliteSafe);
        try
        {
            // Reads only the first registration; WaitAsync throws TimeoutException after Wait.
            var endPoint = await agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            // The satellite may handle the registration's answer, and its work mode, after the calls begin; the
            // agent's own call for a changed mode sets it first.
            endPoint.GetProxyFor<ISatelliteWorkerContract>().ChangeWorkMode(workMode);
            // Runs the calls on the thread pool, and WaitAsync bounds them, including loops that
            // have no deadline of their own.
            await Task.Run(() => calls(endPoint.GetProxyFor<IVbrRuntimeServiceContract>())).WaitAsync(Wait);
        }
        finally
        {
            // Stops the satellite first and waits for its exit, then stops the agent host.
            host.Services.GetRequiredService<IHostApplicationLifetime>().StopApplication();
            Assert.Equal(0, await run.WaitAsync(Wait));
            agentHost.Stop();
        }
    }

    private static int FreePort()
    {
        // Port 0 makes the system choose; the port is read back and released for the agent host.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// The agent's side of a satellite's registration: it answers with the given work mode.
    /// </summary>
    private sealed class Agent(AgentWorkMode workMode) : IAgentContract
    {
        /// <summary>
        /// Unbounded, so TryWrite succeeds for each registration, reconnects included; RunAsync
        /// reads only the first.
        /// </summary>
        public Channel<ChannelEndPoint> Registrations { get; } = Channel.CreateUnbounded<ChannelEndPoint>();

        public SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo)
        {
            // Endpoint of the calling satellite, used later to get its contract proxies.
            Registrations.Writer.TryWrite(InvocationContext.Current.EndPoint);
            return SatelliteRegistrationResult.Success(new AgentStatusInfo
            {
                AgentId = registrationInfo.AgentId, AgentType = AgentType.Master, HostName = "agent", Version = new Version(1, 0),
                Status = AgentStatus.Connected, AgentWorkMode = workMode, InstanceId = new AgentInstanceId(Guid.NewGuid())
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
}
