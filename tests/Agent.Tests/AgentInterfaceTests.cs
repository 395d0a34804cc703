using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Authentication;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Interface.Network;
using MelneRio.Enums;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent's RPC contract over a real loopback channel, plus JWT expiry and protobuf round trips.
/// </summary>
public class AgentInterfaceTests
{
    /// <summary>
    /// Only the heartbeat is served; any other call throws and fails the test.
    /// </summary>
    private class FakeAgentHost : IAgentHostContract
    {
        public AgentHeartbeatInfo Received { get; private set; }

        public AgentHeartbeatInfo.AgentHeartbeatResponse UpdateAgentHeartbeat(AgentHeartbeatInfo info)
        {
            // The object as deserialized on the host side, not the sender's instance.
            Received = info;
            return new AgentHeartbeatInfo.AgentHeartbeatResponse { Status = AgentHeartbeatInfo.HeartbeatResponseStatus.Ok };
        }

        public Task<AgentRegistrationResponse> RegisterAgentConnectionAsync(AgentConnectionRegistrationInfo registrationInfo, CancellationToken cancellationToken) => throw new NotSupportedException();
        public void SetPierConnectionStatus(NetworkPierConnectionStatus status) => throw new NotSupportedException();
        public HostPackagesInfo GetHostPackagesInfo() => throw new NotSupportedException();
        public Task GetHostPackageAsync(SatelliteType type, RpcUserStream stream, CancellationToken cancel) => throw new NotSupportedException();
        public Task UnregisterAgent(AgentId agentId, AgentInstanceId instanceId, CancellationToken cancellationToken) => throw new NotSupportedException();
    }

    [Fact]
    public async Task HeartbeatReachesHostThroughVcfClientWithSurrogatesAndSubtypes()
    {
        var port = FreePort();
        var fake = new FakeAgentHost();
        // The pier name must equal AgentHostPierId, since the client looks the contract up by that
        // id.
        var host = new ChannelHost(port, new HostConfiguration
        {
            PierName = OneAgentNetworkConstants.AgentHostPierId.Value,
            IPListeningStrategy = new IPv6LoopbackV4Strategy()
        }) { MessageSerializer = ProtobufNetSerializerFactory.Create() };
        // A singleton, so every call reaches this fake and Received can be read afterwards.
        host.PublishSingleton(fake);
        await host.StartAsync(CancellationToken.None);
        using var client = new OneAgentVcfClient(NullLogger<OneAgentVcfClient>.Instance);
        try
        {
            await client.StartAsync(new OneAgentVcfClientConfig { AgentHostName = "127.0.0.1", AgentPort = port });
            Assert.True(client.IsRunning());

            var agentId = new AgentId(Guid.NewGuid());
            var agentStatus = new AgentStatusInfo
            {
                AgentId = agentId, AgentType = AgentType.Master, HostName = "srv1", Version = new Version(12, 3),
                Status = AgentStatus.Connected, AgentWorkMode = AgentWorkMode.OnHold, InstanceId = new AgentInstanceId(Guid.NewGuid()),
                LogAnalyzerVersion = null
            };
            var satellite = new SatelliteStatusInfo
            {
                SatelliteId = new SatelliteId(agentId, new SatelliteType("LogAnalyzer")), Version = new Version(1, 2, 3, 4), Status = SatelliteStatus.Active
            };
            var removed = new AgentHeartbeatInfo.SatelliteRemoved { SatelliteId = new SatelliteId(agentId, new SatelliteType("Remedy"), "2") };
            var heartbeat = new AgentHeartbeatInfo { AgentId = agentId, Host = "srv1", InstanceId = agentStatus.InstanceId };
            // PrevVersion stays unset and must arrive as null.
            heartbeat.Statuses.CurrentVersion = 7;
            // Three different subtypes in one list; each must come back as its own type and in
            // this order.
            heartbeat.Statuses.ChangedStatuses.AddRange(new AgentHeartbeatInfo.AbstractStatusInfo[] { agentStatus, satellite, removed });

            var response = client.GetRemoteContract<IAgentHostContract>(OneAgentNetworkConstants.AgentHostPierId).UpdateAgentHeartbeat(heartbeat);

            Assert.Equal(AgentHeartbeatInfo.HeartbeatResponseStatus.Ok, response.Status);
            var received = fake.Received;
            Assert.Equal(agentId, received.AgentId);
            Assert.Null(received.Statuses.PrevVersion);
            Assert.Equal(new AgentHeartbeatInfo.AbstractStatusInfo[] { agentStatus, satellite, removed }, received.Statuses.ChangedStatuses);
            // Version 12.3 keeps its two parts and the null LogAnalyzerVersion stays null (the Version surrogate).
            Assert.Null(Assert.IsType<AgentStatusInfo>(received.Statuses.ChangedStatuses[0]).LogAnalyzerVersion);

            // The client stops before the host, which stops in finally even when an assertion
            // fails.
            await client.StopAsync(CancellationToken.None);
            Assert.False(client.IsRunning());
        }
        finally
        {
            host.Stop();
        }
    }

    [Fact]
    public async Task FailedStartThrowsAndLeavesClientStopped()
    {
        using var client = new OneAgentVcfClient(NullLogger<OneAgentVcfClient>.Instance);
        // Nothing listens on this port, so the connection is refused.
        var port = FreePort();

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() =>
            client.StartAsync(new OneAgentVcfClientConfig { AgentHostName = "127.0.0.1", AgentPort = port }));

        Assert.StartsWith($"Failed to connect to 127.0.0.1:{port}", error.Message);
        Assert.False(client.IsRunning());
        // A config without AgentPort fails with the same exception type, even after the failed
        // start above.
        await Assert.ThrowsAsync<InvalidOperationException>(() => client.StartAsync(new OneAgentVcfClientConfig { AgentHostName = "127.0.0.1" }));
    }

    [Fact]
    public void JwtExpiresOnlyAfterItsExpTime()
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // A margin of 60 seconds on either side keeps the result stable while the test runs.
        Assert.True(new JwtData { NotAfterUnixTime = (int)(now - 60) }.IsExpired());
        Assert.False(new JwtData { NotAfterUnixTime = (int)(now + 60) }.IsExpired());
    }

    [Fact]
    public void ReadingABackupServerWithHighAvailabilityLeavesOtherServersPrimary()
    {
        // The surrogates must be in protobuf-net's model before it first handles these types.
        ProtobufSurrogates.RegisterSurrogatesIfRequired();
        var secondary = new VbrInstanceInfo
        {
            HighAvailability = new VbrHighAvailabilityInfo { HighAvailabilityEnabled = true, Role = VbrHighAvailabilityRole.Secondary }
        };
        using var stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, secondary);
        // Rewound so that deserializing reads from the start.
        stream.Position = 0;

        var back = ProtoBuf.Serializer.Deserialize<VbrInstanceInfo>(stream);

        Assert.Equal(VbrHighAvailabilityRole.Secondary, back.HighAvailability.Role);
        // A fresh MonitoredProductsInfo still reports primary; reading a secondary above changed
        // no shared default.
        Assert.True(new MonitoredProductsInfo().IsOnPrimaryVbr());
    }

    /// <summary>
    /// Port 0 lets the OS choose a free port; the listener is released so the test host can bind to
    /// it.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
