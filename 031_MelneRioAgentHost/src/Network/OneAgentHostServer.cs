/*
 * Runs the TLS-secured channel host that agents and services connect to, and lets callers open
 * proxies to contracts on connected piers. StartAsync reads the config, gets or creates a root
 * certificate, and builds the ChannelHost with a channel factory that requires client certificates
 * and a handshake whose OnPerformHandshake callback accepts or rejects each client. It then
 * publishes the contract singletons and starts listening. During the handshake, an agent channel
 * gets an incoming-call interceptor and, if it is a known guest, is handed to the guest agents
 * manager. _channelHost is the shared state: it is set during StartAsync and reset to null by
 * StopAsync or by a failed start.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Host.Network.Interceptors;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.Utils;

using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Host.Network;

/// <summary>
/// Hosts the agent host server endpoint that allows agent installations to connect and perform various operations.
/// </summary>
public class OneAgentHostServer : IOneAgentHostServer
{
    /// <summary>
    /// Each factory may return null from TryGetContractInstanceAsync; only the non-null instances
    /// are published as singletons when the server starts.
    /// </summary>
    private readonly IEnumerable<IVcfContractPublicationFactory> _contractFactories;
    private readonly ICertificateManager _certificateManager;
    private readonly IServerCertificateValidationCallbackProvider _certificateValidatorProvider;
    private readonly IGuestAgentsManager _guestAgentsManager;
    private readonly IAgentStatusRepository _agentStatusRepository;
    private readonly IOneAgentHostServerConfigProvider _agentHostServerConfigProvider;
    private readonly ILogger<OneAgentHostServer> _logger2;

    private readonly ILogger _logger;

    /// <summary>
    /// Null before StartAsync, when the port is disabled, after a failed start and after StopAsync;
    /// IsRunning and GetRemoteContractAsync treat null as not running.
    /// </summary>
    private ChannelHost? _channelHost;

    /// <summary>
    /// These hold the three public events, and the add/remove accessors below forward to them.
    /// ConnectorObserver raises the connect and disconnect events, and OnPerformHandshake raises
    /// the handshake error event.
    /// </summary>
    private readonly OneAgentWeakEvent<ChannelEndPoint> _onClientConnectedEvent;
    private readonly OneAgentWeakEvent<ChannelEndPoint> _onClientDisconnectedEvent;
    private readonly OneAgentWeakEvent<IOneAgentHostServer.HandHandshakeErrorArgs> _onHandHandshakeErrorEvent;

    private readonly InterceptorFactory _interceptorFactory;

    public OneAgentHostServer(
        IEnumerable<IVcfContractPublicationFactory> contractFactories,
        ICertificateManager certificateManager,
        IServerCertificateValidationCallbackProvider certificateValidatorProvider,
        IGuestAgentsManager guestAgentsManager,
        IAgentsStateRepository agentsStateRepository,
        IAgentStatusRepository agentStatusRepository,
        IOneAgentHostServerConfigProvider agentHostServerConfigProvider,
        ILogger<OneAgentHostServer> logger)
    {
        _contractFactories = contractFactories;
        _certificateManager = certificateManager;
        _certificateValidatorProvider = certificateValidatorProvider;
        _guestAgentsManager = guestAgentsManager;
        _agentStatusRepository = agentStatusRepository;
        _agentHostServerConfigProvider = agentHostServerConfigProvider;
        _logger = _logger2 = logger;

        _onClientConnectedEvent = new OneAgentWeakEvent<ChannelEndPoint>();
        _onClientDisconnectedEvent = new OneAgentWeakEvent<ChannelEndPoint>();
        _onHandHandshakeErrorEvent = new OneAgentWeakEvent<IOneAgentHostServer.HandHandshakeErrorArgs>();

        // Built once per server, so every handshake shares the same factory, guest manager and
        // state repository.
        _interceptorFactory = new InterceptorFactory(_guestAgentsManager, agentsStateRepository);
    }

    public event Action<ChannelEndPoint> OnClientConnected
    {
        add => _onClientConnectedEvent.AddListener(value);
        remove => _onClientConnectedEvent.RemoveListener(value);
    }

    public event Action<ChannelEndPoint> OnClientDisconnected
    {
        add => _onClientDisconnectedEvent.AddListener(value);
        remove => _onClientDisconnectedEvent.RemoveListener(value);
    }

    public event Action<IOneAgentHostServer.HandHandshakeErrorArgs> OnHandHandshakeError
    {
        add => _onHandHandshakeErrorEvent.AddListener(value);
        remove => _onHandHandshakeErrorEvent.RemoveListener(value);
    }

    /// <inheritdoc />
    public bool IsRunning => _channelHost?.IsRunning ?? false;

    /// <inheritdoc />
    public async Task StartAsync(CancellationToken cancel)
    {
        // The config is read on each start, so a restart picks up changes to the port or the
        // thumbprint.
        var serverConfig = _agentHostServerConfigProvider.GetConfig();
        var logOp = _logger.Operation($"Config: {serverConfig.ToJsonSafe()}");

        try
        {
            // A port of zero or less turns the server off: nothing is created, and the method logs
            // success and returns normally instead of throwing.
            if (serverConfig.Port <= 0)
            {
                logOp.SetSuccessResult("Agent network server disabled in config");
                return;
            }

            // The certificate is obtained outside the inner try, so a failure here propagates
            // without touching _channelHost.
            var rootCertificate = await GetOrCreateRootCertificateAsync(serverConfig.CertificateThumbprint, cancel);

            try
            {
                // Surrogates are registered before the protobuf serializer is created for the
                // host.
                ProtobufSurrogates.RegisterSurrogatesIfRequired();

                // Listens on IPv6 and IPv4 where available, under the agent host pier name.
                // Because the channel factory requires client certificates, a client without one
                // fails in AuthenticateAsServer.
                _channelHost = new ChannelHost(serverConfig.Port, new HostConfiguration
                {
                    PierName = OneAgentNetworkConstants.AgentHostPierId.Value,
                    IPListeningStrategy = new IpV6AndV4IfAvailableStrategy(),
                    PierSearchRouter = new AgentPierSearchRouter(_logger2)
                })
                {
                    ChannelFactory = new TordeToSecureServerChannelFactory(rootCertificate,
                        _certificateValidatorProvider)
                    {
                        ClientCertificateRequired = true,
                    },
                    MessageSerializer = ProtobufNetSerializerFactory.Create(),
                };
                _channelHost.EnableCommunicationNode("AgentHostNode");

                // The handshake is attached before StartAsync, so the first connection already
                // goes through OnPerformHandshake.
                _channelHost.EndPointHandshake = await CreateHandshakeAsync(rootCertificate, cancel);

                // Contracts are published before the host starts. A factory that returns null is
                // skipped without an error, and its contract is absent from the "Started" log
                // line.
                foreach (var factory in _contractFactories)
                {
                    var instance = await factory.TryGetContractInstanceAsync();
                    if (instance != null)
                    {
                        _channelHost.PublishSingleton(instance);
                    }
                }

                // The logging observer and the connector observer both receive host state events;
                // ConnectorObserver turns them into the public connect and disconnect events.
                _channelHost.Subscribe(new VcfLoggingObserver(_logger));
                _channelHost.Subscribe(new ConnectorObserver(this, _logger));

                await _channelHost.StartAsync(cancel);

                var contracts = _channelHost.GetPublishedProviders().SelectMany(p => p.ContractNames);
                logOp.SetSuccessResult($"Started. Pier:\"{_channelHost.PierName}\" Contracts:[{string.Join(", ", contracts)}]");
            }
            catch(Exception e)
            {
                // On any failure, the partly built host is stopped and cleared so that IsRunning
                // is false and a later StartAsync can build a new host; then the exception is
                // rethrown.
                logOp.SetErrorResult(e);
                _channelHost?.Stop();
                _channelHost = null;
                throw;
            }
        }
        finally
        {
             // The log operation is closed on every path, including the disabled-port return and
             // rethrown failures.
             logOp?.Dispose();
        }
    }

    private async Task<IHandshake> CreateHandshakeAsync(
        X509Certificate2 rootCertificate,
        CancellationToken cancellationToken)
    {
        // The SSL handshake uses the same root certificate as the channel factory and calls
        // OnPerformHandshake for each connecting endpoint.
        return new EndpointSslServerHandshake(rootCertificate, _logger)
        {
            OnPerformHandshake = OnPerformHandshake
        };
    }

    /// <summary>
    /// Decides whether a newly connected endpoint is accepted: returning normally accepts it, and
    /// every rejection path ends in a rethrow. Services are recognised by a non-empty ServiceId tag
    /// and accepted without further checks, agents are recognised by their agent and instance IDs,
    /// and any other client is rejected.
    /// </summary>
    private void OnPerformHandshake(Stream stream, ChannelEndPoint channel)
    {
        var sw = new Stopwatch();
        sw.Start();
        // Null tags become an empty dictionary, so the log text and the error event arguments
        // never see null.
        var tags = channel.Tags ?? new Dictionary<string, string>();
        var tagsInfoStr = string.Join(", ", tags.Select((t) => $"{t.Key}={t.Value}"));
        using var logOp = _logger.Operation($"Client connected. ChannelId:{channel.ChannelId} Tags:{tagsInfoStr} {channel.RemoteEndpoint}");
        try
        {
            // ServiceId is checked first, so a channel that carries both a ServiceId tag and agent
            // IDs is treated as a service.
            if (tags.TryGetValue("ServiceId", out var serviceId) && !string.IsNullOrEmpty(serviceId))
            {
                logOp.SetSuccessResult($"Service {serviceId} connected");
            }
            else if (channel.TryGetAgentId(out var agentId) && channel.TryGetAgentInstanceId(out var instanceId))
            {
                _logger.LogTrace($"The calling counterparty is identified as an agent with ID {agentId} and instance ID {instanceId}"); 
                // The role falls back to Unknown when the channel does not carry one; the DB
                // instance ID may stay null.
                var role = channel.GetVbrHighAvailabilityRoleOrDefault(VbrHighAvailabilityRole.Unknown);
                channel.TryGetVbrDbInstanceId(out var dbInstanceId);
                _logger.LogTrace($"The Agent is installed on {role} VBR with DbInstanceId: {dbInstanceId}");
                
                // Only a Primary agent with a known DB instance ID is checked. If the first status
                // the repository returns for that DB instance is Connected, this second primary is
                // refused with AnotherPrimaryAgentIsConnected. Agents with any other role, or
                // without a DB instance ID, skip the check.
                if (role == VbrHighAvailabilityRole.Primary && dbInstanceId is not null)
                {
                    var primaryAgentStatus = _agentStatusRepository.GetPrimaryAgentStatus(dbInstanceId.Value).FirstOrDefault();

                    if (primaryAgentStatus is not null &&
                        primaryAgentStatus.Status == Enums.AgentStatus.Connected)
                    {
                        throw new AnotherPrimaryAgentIsConnected(primaryAgentStatus.AgentId, dbInstanceId.Value);
                    }
                }

                // The callback is synchronous, so it blocks on the async factory here. The
                // interceptor it gets back governs the incoming calls on this channel from then
                // on.
                channel.IncomingCallInterceptor = _interceptorFactory.CreateAgentInterceptorAsync(
                    agentId.Value, 
                    instanceId.Value, 
                    role, 
                    _logger, 
                    CancellationToken.None)
                    .ConfigureAwait(false)
                    .GetAwaiter()
                    .GetResult();

                // if the agent is registered, it might have some guest agents (like guest catalogs, logical machines or VEAs) we must keep track of
                var guestAgent = _guestAgentsManager.FindGuestAgent(instanceId.Value, CancellationToken.None)
                    .ConfigureAwait(false)
                    .GetAwaiter()
                    .GetResult();

                // A guest agent is bound to its channel through the manager; non-guest agents
                // continue without this step.
                if(guestAgent is not null)
                {
                    _logger.LogTrace($"The calling agent is identified as a guest with acceptance status {guestAgent.AcceptanceStatus}"); 
                    _guestAgentsManager.ConnectGuestAgent(guestAgent.AgentInstanceId, channel);
                }

                logOp.SetSuccessResult($"Remote Agent {agentId} instance ID {instanceId} connected");
                _logger.Info($"Agent endpoint connected. Waiting registration. {channel.GetTagsInfo()} ChannelId:{channel.ChannelId}");
                // Listeners hear of the connection from ConnectorObserver once the channel attaches.
            }
            else
            {
                throw new InvalidOperationException("Unknown client type");
            }
        }
        catch (Exception e)
        {
            // The full exception goes to the trace log, while the operation records only a warning
            // with the message and the remote endpoint.
            _logger.LogTrace(e, e.Message);
            logOp.SetWarningResult($"Client connection denied. {e.Message}. Endpoint:\"{channel.RemoteEndpoint}\"");

            // Only channels that carry an agent ID raise OnHandHandshakeError, so rejected
            // services and unknown clients are logged but not reported. The instance ID is passed
            // even when it could not be read.
            if (channel.TryGetAgentId(out var agentId))
            {
                channel.TryGetAgentInstanceId(out var agentInstanceId);

                _onHandHandshakeErrorEvent.RaiseSafe(new IOneAgentHostServer.HandHandshakeErrorArgs(
                    agentId.Value,
                    agentInstanceId,
                    tags,
                    channel.RemoteEndpoint,
                    e), exception =>
                {
                    // Errors from listeners that reach this callback are only logged.
                    _logger.LogWarning(exception, "OnHandHandshakeError notification error");
                });
            }

            // Rethrowing is what makes the handshake fail, so the client is not accepted.
            throw;
        }
        finally
        {
            // The elapsed time is logged for both accepted and rejected clients.
            sw.Stop();
            _logger.LogTrace($"Handshake finished {sw.Elapsed} Tags: {tagsInfoStr}");
        }
    }

    /// <inheritdoc />
    public async Task StopAsync(CancellationToken cancel)
    {
        // Calling this with no host does nothing. If Stop throws, the error is logged, the
        // reference is still cleared, and no exception escapes.
        using var logOp = _logger.Operation();
        try
        {
            _channelHost?.Stop();
            _channelHost = null;
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e);
            _channelHost = null;
        }
    }

    /// <inheritdoc />
    public T GetRemoteContract<T>(NetworkPierId pierId) where T:class
    {
        // Runs the async version on the thread pool and blocks the caller until it finishes, with
        // no cancellation. GetResult rethrows the original exception, not an AggregateException.
        return Task.Run(() => this.GetRemoteContractAsync<T>(pierId, CancellationToken.None)).GetAwaiter().GetResult();
    }

    /// <inheritdoc />
    public async Task<T> GetRemoteContractAsync<T>(
        NetworkPierId pierId,
        CancellationToken cancel) where T : class
    {
        using var logOp = _logger.Operation(
            $"Contract:{typeof(T).Name} Pier:{pierId}",
            LogLevel.Trace);

        try
        {
            // The metric scope covers both the running check and the proxy creation, so a failed
            // attempt is measured too.
            using(AgentMetrics.MeasureGetVcfProxy())
            {

                // Comparing with true treats a null host and a host that is not running alike.
                if (_channelHost?.IsRunning != true)
                {
                    throw new InvalidOperationException($"Failed to get contract \"{typeof(T).Name}\" " +
                        $"from \"{pierId}\". No connection");
                }

                return await _channelHost!.GetProxyAsync<T>(
                    pierId.Value).ConfigureAwait(false);
            }
        }
        catch (Exception e)
        {
            // log as warning with the exception only for unexpected errors
            var isNormalException = (e is NamedPierNotFound || 
                e is InvalidOperationException || 
                e is TimeoutException);
            // NamedPierNotFound, InvalidOperationException (which includes the no-connection case
            // above) and TimeoutException are logged at Information without the exception. Any
            // other error is logged as a Warning with the exception attached. All of them are
            // rethrown.
            _logger.Log(
                isNormalException ? LogLevel.Information : LogLevel.Warning, 
                isNormalException ? null : e,
                "Unable to open contract \"{ContactName}\" for \"{PierId}\". {ErrorMessage}",
                typeof(T).Name, pierId, e.Message);

            throw;
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Stop failures are swallowed and only their message is written at trace level. Unlike
        // StopAsync, Dispose leaves the _channelHost reference in place.
        try
        {
            _channelHost?.Stop();
        }
        catch (Exception e)
        {
            _logger.LogTrace(e.Message);
        }
    }

    /// <summary>
    /// Uses the configured certificate when the thumbprint is non-empty and the manager finds it.
    /// Otherwise, including an empty thumbprint or a certificate that is not found, it creates a
    /// new certificate protected by a generated password and installs it before returning it.
    /// </summary>
    private async Task<X509Certificate2> GetOrCreateRootCertificateAsync(
        string certificateThumbprint,
        CancellationToken cancellationToken)
    {
        var cert = string.IsNullOrEmpty(certificateThumbprint)
            ? null
            : await _certificateManager.FindCertificateAsync(certificateThumbprint, cancellationToken);
        if (cert == null)
        {
            cert = await _certificateManager.CreateCertificateAsync(
                PasswordGenerator.GeneratePassword(), cancellationToken: cancellationToken);
            await _certificateManager.InstallCertificateAsync(cert,
                cancellationToken);
        }
        return cert;
    }

    /// <summary>
    /// Maps host channel events to the server's public events: an attached channel raises
    /// OnClientConnected, and both a detached channel and a channel error raise
    /// OnClientDisconnected. All other event types are ignored.
    /// </summary>
    private class ConnectorObserver : IHostObserver<ChannelHostStateEvent>
    {
        private OneAgentHostServer _hostServer;
        private ILogger _logger;

        public ConnectorObserver(OneAgentHostServer hostServer, ILogger logger)
        {
            _hostServer = hostServer;
            _logger = logger;
        }

        public void Notify(ChannelHostStateEvent subject)
        {
            switch (subject)
            {
                case ChannelHostAttachChannel attachChannelEvent:
                    _logger.LogInformation($"{attachChannelEvent.ChannelEndPoint} ** {attachChannelEvent.ChannelEndPoint.ChannelId}");
                    _hostServer._onClientConnectedEvent.Raise(attachChannelEvent.ChannelEndPoint);
                    break;

                case ChannelHostDetachChannel detachChannelEvent:
                    _hostServer._onClientDisconnectedEvent.Raise(detachChannelEvent.ChannelEndPoint);
                    break;

                case ChannelHostChannelError channelErrorEvent:
                    _hostServer._onClientDisconnectedEvent.Raise(channelErrorEvent.ChannelEndPoint);
                    break;
            }
        }
    }
}
