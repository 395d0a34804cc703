using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.Logging;
using Cyleno.SPP.Communication.Security;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Interface.Network;
using MelneRio.Enums;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Xunit;

namespace Agent.Tests;

public class AgentCoreTests : IDisposable
{
    /// <summary>
    /// This is an upper bound on every awaited event, so a broken connection fails the test instead
    /// of hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
    private readonly string _folder = Directory.CreateTempSubdirectory("agentcore").FullName;
    /// <summary>
    /// Each test listens on its own port. The agent and host fakes are restarted on the same port.
    /// </summary>
    private readonly int _port = FreePort();

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task SatelliteHostRegistersWithTheAgentAndAgainAfterTheAgentRestarts()
    {
        var agentId = new AgentId(Guid.NewGuid());
        var agent = new FakeAgent();
        var agentHost = await StartHostAsync("Agent", agent);
        // The satellite's base configuration beside the program; the rest comes from its command line.
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.yaml"), "Connection:\n  Enable: true\n");
        var args = new[]
        {
            "--Config=" + Path.Combine(_folder, "satellite.yaml"), "--AgentId:Value=" + agentId,
            "--Connection:AgentPort=" + _port, "--Connection:ReconnectDelay=00:00:00.2"
        };
        var workModes = new WorkModes();
        var host = new HostBuilder().ConfigureSatellite<SatelliteConfig>(new SatelliteType("TestSatellite"), args,
            (_, s) => s.AddSingleton<IAgentWorkModeObserver>(workModes).AddHostedService<SatelliteStarter>(), (_, _) => { }).BuildSatelliteSafe();
        // RunSatelliteSafe blocks until the application stops, so it runs on the thread pool. Its
        // exit code is checked in finally.
        var run = Task.Run(host.RunSatelliteSafe);
        try
        {
            var first = await agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            Assert.Equal(new SatelliteType("TestSatellite"), first.Info.SatelliteType);
            Assert.Equal(agentId, first.Info.AgentId);
            // The first work mode reported is OnHold, the one FakeAgent returns in its
            // registration result.
            Assert.Equal(AgentWorkMode.OnHold, await workModes.Modes.Reader.ReadAsync().AsTask().WaitAsync(Wait));
            // The agent calls the satellite's worker contract back over the satellite's channel.
            var status = first.EndPoint.GetProxyFor<ISatelliteWorkerContract>().GetStatusInfo();
            Assert.Equal(SatelliteStatus.Active, status.Status);
            Assert.Equal(new SatelliteId(agentId, new SatelliteType("TestSatellite")), status.SatelliteId);

            // The new host uses the same FakeAgent, so the second registration arrives on the same
            // channel.
            agentHost.Stop();
            agentHost = await StartHostAsync("Agent", agent);

            var second = await agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            Assert.Equal(agentId, second.Info.AgentId);
            // Reconnecting opens a new channel rather than reusing the old one.
            Assert.NotEqual(first.EndPoint.ChannelId, second.EndPoint.ChannelId);
        }
        finally
        {
            // The application must be stopped before run is awaited, or the wait times out.
            host.Services.GetRequiredService<IHostApplicationLifetime>().StopApplication();
            Assert.Equal(0, await run.WaitAsync(Wait));
            agentHost.Stop();
        }
    }

    [Fact]
    public async Task AgentConnectionRetriesUntilTheHostListensAndRegistersAgainAfterItRestarts()
    {
        using var certificate = CreateCertificate();
        var agentId = new AgentId(Guid.NewGuid());
        // With 0.2 s delays and two short retries, the retry loop keeps going quickly while no
        // host listens.
        File.WriteAllText(Path.Combine(_folder, "agent.yaml"),
            $"Config: {Path.Combine(_folder, "agent.local.yaml")}\nAgentId:\n  Value: {agentId}\nInstanceId:\n  Value: {Guid.NewGuid()}\n" +
            $"Connection:\n  Enable: true\n  HostName: localhost\n  Port: {_port}\n  ClientCertThumbprint: {certificate.Thumbprint}\n" +
            "  ReconnectShortRetryDelay: 00:00:00.2\n  ReconnectLongRetryDelay: 00:00:00.2\n  ReconnectMaxShortRetries: 2\n");
        using var configManager = new AgentConfigurationManager(null, Path.Combine(_folder, "agent.yaml"));
        var machine = new FakeMachine(certificate);
        var services = new ServiceCollection().AddLogging()
            .AddSingleton<IAgentConfigurationManager>(configManager)
            .Configure<OneAgentConfig>(configManager)
            .AddSingleton<ICertificateStore>(machine).AddSingleton<ICylenoProductsDetector>(machine)
            .AddSingleton<IProductsMonitoringService>(machine).AddSingleton<IAgentRemovalObserver>(machine)
            .AddSingleton<IAgentStatusProvider>(machine).AddSingleton<ICertificateValidationCallbackProvider>(machine);
        AgentCoreIoc.RegisterServices(services);
        await using var provider = services.BuildServiceProvider();
        var connection = provider.GetRequiredService<IAgentNetworkConnection>();

        // No host listens yet, so StartAsync keeps retrying and is still running after one second.
        var starting = connection.StartAsync(CancellationToken.None);
        await Task.Delay(1000);
        Assert.False(starting.IsCompleted);
        // Attempts are saved in the configuration; a refused connection (the socket error inside the channel
        // layer's exception) is not counted, so a restarted agent does not wait for an unreachable host.
        var saved = configManager.Get<OneAgentConfig>().Connection;
        Assert.NotNull(saved.LastConnectionAttempt);
        Assert.Equal(0, saved.ReconnectCurrentRetry);

        var agentHost = new FakeAgentHost();
        // The host must use the agent host's pier name and serve TLS with the certificate whose
        // thumbprint the configuration names.
        var host = await StartHostAsync(OneAgentNetworkConstants.AgentHostPierId.Value, agentHost, certificate);
        try
        {
            await starting.WaitAsync(Wait);
            Assert.True(connection.Connected);
            Assert.Equal(agentId, (await agentHost.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait)).AgentId);
            // A successful connection clears the saved attempt.
            Assert.Null(configManager.Get<OneAgentConfig>().Connection.LastConnectionAttempt);

            host.Stop();
            host = await StartHostAsync(OneAgentNetworkConstants.AgentHostPierId.Value, agentHost, certificate);

            Assert.Equal(agentId, (await agentHost.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait)).AgentId);
            // After the host restarts, the agent registers again and the host's contract is
            // reachable through the same connection object.
            Assert.NotNull(await connection.GetRemoteHostContractAsync<IAgentHostContract>(CancellationToken.None));
        }
        finally
        {
            await connection.StopAsync(CancellationToken.None);
            host.Stop();
        }
    }

    /// <summary>
    /// Without a certificate no TLS factory is set. The satellite test passes no certificate.
    /// </summary>
    private async Task<ChannelHost> StartHostAsync(string pierName, object contract, X509Certificate2 certificate = null)
    {
        var host = new ChannelHost(_port, new HostConfiguration { PierName = pierName, IPListeningStrategy = new IPv6LoopbackV4Strategy() })
        {
            MessageSerializer = ProtobufNetSerializerFactory.Create(),
            ChannelFactory = certificate == null ? null : new TlsServerChannelFactory(certificate)
        };
        host.PublishSingleton(contract);
        await host.StartAsync(CancellationToken.None);
        return host;
    }

    private static int FreePort()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped at once so the host can
        // bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static X509Certificate2 CreateCertificate()
    {
        using var rsa = RSA.Create(2048);
        var request = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        // Backdating the start by a day keeps the certificate valid despite small clock
        // differences. It expires the next day.
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        // Exporting to PFX and loading it again gives a certificate whose private key SslStream
        // can use. The certificate created directly may not work with SslStream on Windows.
        return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
    }

    /// <summary>
    /// The agent host's side of the TLS channel that the agent opens right after the protocol versions.
    /// </summary>
    private sealed class TlsServerChannelFactory(X509Certificate2 certificate) : SecureChannelFactoryBase
    {
        public override IChannel CreateChannel(Stream stream, string remoteHostname, string localEndpoint, string remoteEndpoint,
            int localProtocolVersion, int remoteProtocolVersion, LoggerBase log)
            => new StreamChannel(SslStreamAuthenticator.AuthenticateAsServer(stream, certificate, false, null, SslProtocols.None, false),
                localEndpoint, remoteEndpoint, log);
    }

    /// <summary>
    /// What a satellite's own hosted service does: connect to the agent with the settings of its configuration.
    /// </summary>
    private sealed class SatelliteStarter(ISatelliteToAgentClient client, IOptions<SatelliteConfig> options) : IHostedService
    {
        /// <summary>
        /// AgentPort must be configured, here through the command line, or .Value throws.
        /// </summary>
        public Task StartAsync(CancellationToken cancel) => client.StartAsync(new SatelliteToAgentClientConfig
        {
            AgentId = options.Value.AgentId,
            SatelliteType = options.Value.SatelliteType,
            AgentPort = options.Value.Connection.AgentPort!.Value,
            ReconnectDelay = options.Value.Connection.ReconnectDelay
        }, null, cancel);

        public Task StopAsync(CancellationToken cancel) => client.StopAsync(cancel);
    }

    private sealed class WorkModes : IAgentWorkModeObserver
    {
        public Channel<AgentWorkMode> Modes { get; } = Channel.CreateUnbounded<AgentWorkMode>();

        /// <summary>
        /// TryWrite on an unbounded channel succeeds as long as the channel is not completed.
        /// </summary>
        public void OnAgentWorkModeChanged(AgentWorkMode agentWorkMode) => Modes.Writer.TryWrite(agentWorkMode);
    }

    private sealed class FakeAgent : IAgentContract
    {
        public Channel<(SatelliteConnectionRegistrationInfo Info, ChannelEndPoint EndPoint)> Registrations { get; } =
            Channel.CreateUnbounded<(SatelliteConnectionRegistrationInfo, ChannelEndPoint)>();

        public SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo)
        {
            // This records the calling satellite's end point so the test can call the satellite
            // back over the same channel.
            Registrations.Writer.TryWrite((registrationInfo, InvocationContext.Current.EndPoint));
            return SatelliteRegistrationResult.Success(new AgentStatusInfo
            {
                AgentId = registrationInfo.AgentId, AgentType = AgentType.Master, HostName = "agent", Version = new Version(1, 0),
                Status = AgentStatus.Connected, AgentWorkMode = AgentWorkMode.OnHold, InstanceId = new AgentInstanceId(Guid.NewGuid())
            });
        }

        /// <summary>
        /// The remaining members throw, since these tests expect only registration to be called.
        /// </summary>
        public AgentStatusInfo GetAgentStatusInfo() => throw new NotSupportedException();
        public void ChangeWorkMode(AgentWorkMode agentWorkMode) => throw new NotSupportedException();
        public AgentPackageVersionsResponse GetPackageVersions() => throw new NotSupportedException();
        public Task<PackageInstallResponse> UpgradePackageAsync(RpcUserStream stream, bool allowDowngrade, CancellationToken cancel) => throw new NotSupportedException();
        public Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken) => throw new NotSupportedException();
        public void StartReconnect() => throw new NotSupportedException();
        public Task GetLogs(DateTime fromDate, bool attachDatabase, RpcUserStream stream) => throw new NotSupportedException();
    }

    private sealed class FakeAgentHost : IAgentHostContract
    {
        public Channel<AgentConnectionRegistrationInfo> Registrations { get; } = Channel.CreateUnbounded<AgentConnectionRegistrationInfo>();

        public Task<AgentRegistrationResponse> RegisterAgentConnectionAsync(AgentConnectionRegistrationInfo registrationInfo, CancellationToken cancellationToken)
        {
            Registrations.Writer.TryWrite(registrationInfo);
            return Task.FromResult(AgentRegistrationResponse.Registered);
        }

        public AgentHeartbeatInfo.AgentHeartbeatResponse UpdateAgentHeartbeat(AgentHeartbeatInfo info) => throw new NotSupportedException();
        public void SetPierConnectionStatus(NetworkPierConnectionStatus status) => throw new NotSupportedException();
        public HostPackagesInfo GetHostPackagesInfo() => throw new NotSupportedException();
        public Task GetHostPackageAsync(SatelliteType type, RpcUserStream stream, CancellationToken cancel) => throw new NotSupportedException();
        public Task UnregisterAgent(AgentId agentId, AgentInstanceId instanceId, CancellationToken cancellationToken) => throw new NotSupportedException();
    }

    /// <summary>
    /// The machine the agent runs on: its certificate store and products, as the agent's other parts report them.
    /// </summary>
    private sealed class FakeMachine(X509Certificate2 certificate) : ICertificateStore, ICylenoProductsDetector, IProductsMonitoringService,
        IAgentRemovalObserver, IAgentStatusProvider, ICertificateValidationCallbackProvider
    {
        public event EventHandler<MonitoredProductsChangedEventArgs> MonitoredProductsChanged;
        public event EventHandler<EventArgs> AgentRemoved;

        /// <summary>
        /// Only the test certificate is found, and only by its own thumbprint.
        /// </summary>
        public X509Certificate2 FindCertificate(string thumbprint, bool privateKeyMustExist) => thumbprint == certificate.Thumbprint ? certificate : null;
        public Task<MonitoredProductsInfo> GetInstalledProductsAsync(bool collectRuntimeInfo, CancellationToken cancellationToken) => Task.FromResult(new MonitoredProductsInfo());
        public Task<MonitoredProductsInfo> GetInstalledProductsAsync(CancellationToken cancellationToken) => Task.FromResult(new MonitoredProductsInfo());
        public Task<AgentStatusInfo> GetAgentStatusInfoAsync(bool connectedToHost, CancellationToken cancel) => Task.FromResult(new AgentStatusInfo
        {
            AgentType = AgentType.Master, HostName = "agent", Version = new Version(1, 0),
            Status = AgentStatus.Connected, InstanceId = new AgentInstanceId(Guid.NewGuid())
        });

        public string SaveCertificate(X509Certificate2 cert) => throw new NotSupportedException();
        public bool DeleteCertificate(string thumbpting) => throw new NotSupportedException();
        public void NotifyAgentIsRemoved() => AgentRemoved?.Invoke(this, EventArgs.Empty);
        public Task StartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task<System.Collections.Generic.ICollection<SatelliteStatusInfo>> GetSatellitesStatusesInfoAsync(CancellationToken cancel) => throw new NotSupportedException();
        public ICertificateValidationCallback Get(string serverCertificateThumbprint) => throw new NotSupportedException();
    }
}
