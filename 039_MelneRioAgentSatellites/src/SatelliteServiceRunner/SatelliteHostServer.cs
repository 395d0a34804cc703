/*
 * Hosts a local channel server that satellite clients connect to. StartAsync checks the satellites
 * config and, if enabled, picks a port, builds a ChannelHost named by the agent's peer id,
 * publishes every contract instance the injected factories return, subscribes observers and starts
 * listening. The nested ConnectorObserver turns host attach, detach and error events into the
 * OnClientConnected and OnClientDisconnected events. StopAsync and Dispose stop the host. A
 * startup failure is logged, not thrown, and the half-built host is stopped and cleared.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Interface.Utils;
using Cyleno.SPP.Communication;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.Satellites.SatelliteServiceRunner;

public partial class SatelliteHostServer : ISatelliteHostServer, IDisposable
{
    private IEnumerable<IVcfContractPublicationFactory> _contractFactories;
    private IOptions<OneAgentConfig> _configMonitor;
    private INetworkPeerIdProvider _peerIdProvider;
    private ILogger<SatelliteHostServer> _logger;


    private ChannelHost? _channelHost;
    private readonly OneAgentWeakEvent<ChannelEndPoint> _onClientConnectedEvent;
    private readonly OneAgentWeakEvent<ChannelEndPoint> _onClientDisconnectedEvent;

    public SatelliteHostServer(IEnumerable<IVcfContractPublicationFactory> contractFactories, IOptions<OneAgentConfig> configMonitor, INetworkPeerIdProvider peerIdProvider, ILogger<SatelliteHostServer> logger)
    {
        _contractFactories = contractFactories;
        _configMonitor = configMonitor;
        _peerIdProvider = peerIdProvider;
        _logger = logger;
        _onClientConnectedEvent = new OneAgentWeakEvent<ChannelEndPoint>();
        _onClientDisconnectedEvent = new OneAgentWeakEvent<ChannelEndPoint>();
    }

    /// <summary>
    /// Read through on each use, so StartAsync sees whatever value the options instance holds when
    /// it runs.
    /// </summary>
    private OneAgentConfig Config => _configMonitor.Value;

    /// <summary>
    /// Handlers are forwarded to _onClientConnectedEvent, which ConnectorObserver raises when the
    /// host attaches a channel.
    /// </summary>
    public event Action<ChannelEndPoint>? OnClientConnected
    {
        add => _onClientConnectedEvent.AddListener(value!);
        remove => _onClientConnectedEvent.RemoveListener(value!);
    }

    /// <summary>
    /// Raised both for detached channels and for channel errors, so subscribers also get a
    /// disconnect for an endpoint that failed.
    /// </summary>
    public event Action<ChannelEndPoint>? OnClientDisconnected
    {
        add => _onClientDisconnectedEvent.AddListener(value!);
        remove => _onClientDisconnectedEvent.RemoveListener(value!);
    }

    /// <summary>
    /// Null until StartAsync passes the enabled check. It is set before the host is built, so it
    /// keeps the chosen port even if startup later fails, and StopAsync does not reset it.
    /// </summary>
    public int? Port { get; private set; }

    public async Task StartAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        
        // When disabled, this returns with a success result and leaves _channelHost null and Port
        // unset, so StopAsync and Dispose have nothing to stop.
        if (!Config.Satellites.Enable)
        {
            logOp.SetSuccessResult("Satellites network server disabled in config");
            return;
        }

        try
        {
            // Use the port from the config if it is set, otherwise find a free one.
            Port = Config.Satellites.Port ?? FindAvailablePort();

            ProtobufSurrogates.RegisterSurrogatesIfRequired();
            // An exception from awaiting the peer id, including cancellation through cancel,
            // reaches the catch below and is logged.
            _channelHost = new ChannelHost(Port.Value, new HostConfiguration
                {
                    PierName = (await _peerIdProvider.GetAgentPeerIdAsync(cancel)).Value,
                    IPListeningStrategy = new IPv6LoopbackV4Strategy() // let server work on both IPv4 and IPv6 localhost addresses
                })
                {
                    MessageSerializer = ProtobufNetSerializerFactory.Create()
                };

            _channelHost.EnableCommunicationNode(OneAgentConstants.CommunicationNodeName);
            _channelHost.EndPointHandshake = new EndpointPlainHandshake(OnPerformHandshake);
            
            // Publish contracts
            foreach (var storeFactory in _contractFactories)
            {
                // A factory that yields null is skipped without error. Each non-null instance is
                // published as a singleton.
                var contractInstance = await storeFactory.TryGetContractInstanceAsync();
                if (contractInstance is not null)
                {
                    _channelHost.PublishSingleton(contractInstance);
                }
            }

            // Both observers are subscribed before StartAsync, so the first attach and detach
            // events already reach ConnectorObserver.
            _channelHost.Subscribe(new VcfLoggingObserver(_logger));
            _channelHost.Subscribe(new ConnectorObserver(this, _logger));
            await _channelHost.StartAsync(cancel);
            // The contract names feed only the success log. For example, providers with contracts
            // A and B give "Contracts:[A, B]".
            var names = _channelHost.GetPublishedProviders()
                .SelectMany(p => p.ContractNames);
            logOp.SetSuccessResult($"Started. Listening port:{Port} Pier:\"{_channelHost.PierName}\" " +
                                          $"Contracts:[{string.Join(", ", names)}]");
        }
        catch(Exception ex)
        {
            // The returned task completes normally even when startup fails. Stopping and clearing
            // the host here means a later StartAsync builds a fresh one.
            logOp.SetErrorResult(ex);
            _channelHost?.Stop();
            _channelHost = null;
        }
    }

    /// <summary>
    /// Stop is called synchronously and cancel is not consulted. On success or failure the
    /// reference is cleared, so a second call does nothing.
    /// </summary>
    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        try
        {
            // ReSharper disable once MethodHasAsyncOverloadWithCancellation
            _channelHost?.Stop();
            _channelHost = null;
        }
        catch(Exception e)
        {
            logOp.SetErrorResult(e);
            _channelHost = null;
        }
    }

    /// <summary>
    /// Unlike StopAsync, this leaves _channelHost set. An exception from Stop is logged at trace
    /// level only, so disposal does not throw.
    /// </summary>
    public void Dispose()
    {
        try
        {
            _channelHost?.Stop();
        }
        catch(Exception e)
        {
            _logger.LogTrace(e.Message);
        }
    }

    /// <summary>
    ///  Finds an available random port using sockets.
    /// </summary>
    /// <returns>An available port number</returns>
    private static int FindAvailablePort()
    {
        try
        {
            using var s = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            // by passing 0 we let the system find an unused port
            s.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
            // Binding to loopback port 0 makes the OS assign a free port. The socket is disposed
            // on return, releasing that port for the ChannelHost to bind. Any failure becomes an
            // InvalidOperationException, which StartAsync catches and logs.
            var port = (s.LocalEndPoint as System.Net.IPEndPoint)?.Port ?? throw new InvalidOperationException("IPEndPoint is null");
            return port;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException("Failed to find available port. " + e.Message, e);
        }
    }
    
    /// <summary>
    /// Holds the server so it can raise that server's private events. Event types other than the
    /// three matched below are ignored.
    /// </summary>
    private class ConnectorObserver : IHostObserver<ChannelHostStateEvent>
    {
        private SatelliteHostServer _hostServer;

        public ConnectorObserver(SatelliteHostServer hostServer, ILogger logger)
        {
            _hostServer = hostServer;
        }

        public void Notify(ChannelHostStateEvent subject)
        {
            switch (subject)
            {
                case ChannelHostAttachChannel attach:
                    _hostServer._onClientConnectedEvent.Raise(attach.ChannelEndPoint);
                    break;
                case ChannelHostDetachChannel detach:
                    _hostServer._onClientDisconnectedEvent.Raise(detach.ChannelEndPoint);
                    break;
                // A channel error is reported as a disconnection, the same as a detach.
                case ChannelHostChannelError error:
                    _hostServer._onClientDisconnectedEvent.Raise(error.ChannelEndPoint);
                    break;
            }
        }
    }
}
