/*
 * Maintains the agent's outbound channel to its host and registers the agent over it. StartAsync
 * reads the current connection config, builds a ChannelConnector tagged with agent identity and
 * product details, publishes every contract its factories supply, and hands the connector to a
 * VcfLifeCycleManager that drives connecting and disconnecting. Each time the lifecycle manager
 * registers, the class gathers fresh product and status data, calls the host contract, retries
 * while the host reports busy, saves a replacement agent ID if the host asks for one, and applies
 * the returned work mode. StartReconnect runs stop, reset and start on a background task. An async
 * manual reset event marks that window, so a start that sees a reconnect begin while it is
 * connecting waits for the reconnect instead of failing.
 */
using System.Net.Security;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Communication;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network.Reconnect;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Interface.NetworkContracts;
using MelneRio.Agent.Interface.Utils;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Core.Network;

public class AgentNetworkConnection : IAgentNetworkConnection
{
    /// <summary>
    /// Null before the first start, after StopAsync and after a failed start. Connected,
    /// VerifyAgentIsConnected and the remote contract lookups all read it.
    /// </summary>
    private ChannelConnector? _agentClient;
    private readonly IEnumerable<IVcfContractPublicationFactory> _contractFactories;
    private readonly IOptionsMonitor<OneAgentConfig> _configMonitor;
    private readonly IServiceProvider _serviceProvider;
    private readonly ICertificateStore _certificateStore;
    private readonly ICertificateValidationCallbackProvider _certificateValidatorProvider;
    private readonly ICylenoProductsDetector _productsDetector;
    private readonly IAgentRemovalObserver _agentRemovalObserver;
    private readonly AgentWorkModeManager _agentWorkModeManager;
    private readonly IReconnectManager _reconnectManager;
    private readonly INetworkPeerIdProvider _peerIdProvider;
    private readonly IOneAgentConfigProvider _configProvider;
    private readonly ILogger<AgentNetworkConnection> _logger;
    private readonly VcfLifeCycleManager _vcfLifeCycleManager;
    public event Action<ChannelEndPoint>? OnRegistered;
    public event Action<ChannelEndPoint, Exception>? OnDisconnected;
    /// <summary>
    /// Reads CurrentValue on every access, so two reads inside one method can see different values
    /// if the config reloads in between.
    /// </summary>
    private OneAgentConfig Config => _configMonitor.CurrentValue;
    /// <summary>
    /// Starts set, meaning "not reconnecting". StartReconnect resets it for the length of a restart
    /// and sets it again in its finally block.
    /// </summary>
    private readonly AsyncManualResetEvent _restartingManualEvent = new(true);
    private bool IsReconnecting => !_restartingManualEvent.IsSet;

    public AgentNetworkConnection(
        IEnumerable<IVcfContractPublicationFactory> contractFactories,
        IOptionsMonitor<OneAgentConfig> configMonitor,
        IServiceProvider serviceProvider,
        ICertificateStore certificateStore,
        ICertificateValidationCallbackProvider certificateValidatorProvider,
        ICylenoProductsDetector productsDetector,
        IAgentRemovalObserver agentRemovalObserver,
        AgentWorkModeManager agentWorkModeManager,
        IOneAgentConfigProvider configProvider,
        INetworkPeerIdProvider peerIdProvider,
        ILogger<AgentNetworkConnection> logger)
    {
        _contractFactories = contractFactories;
        _configMonitor = configMonitor;
        _serviceProvider = serviceProvider;
        _certificateStore = certificateStore;
        _certificateValidatorProvider = certificateValidatorProvider;
        _productsDetector = productsDetector;
        _agentRemovalObserver = agentRemovalObserver;
        _agentWorkModeManager = agentWorkModeManager;
        _configProvider = configProvider;
        // Created here rather than injected, and shared with the lifecycle manager. It is reset
        // both after a successful connection reaches registration and at the start of every manual
        // reconnect.
        _reconnectManager = new ReconnectManager(configProvider, logger);
        _logger = logger;
        _peerIdProvider = peerIdProvider;

        // The register callback rebuilds the registration info on each call, so a reconnect
        // reports current products and status rather than the values seen at startup.
        _vcfLifeCycleManager = new VcfLifeCycleManager(logger, _reconnectManager)
        {
            OnRegisterActionAsync = async (channel, cancel) =>
            {
                var registrationInfo = await PrepareRegistrationInfoAsync(cancel);
                await RegisterConnectionAsync(registrationInfo, cancel);
            },
            OnDisconnectActionAsync = async (endpoint, error, cancel) =>
            {
                // Using `Forget` method to avoid exceptions if something goes wrong with logging
                Task.Run(() => OnDisconnected?.Invoke(endpoint, error ?? new Exception("ConnectionLost")), cancel)
                    .LogFault(_logger)
                    .Forget();
            }
        };
    }

    /// <summary>
    /// False when no connector exists, which includes the case where the connection is disabled in
    /// config.
    /// </summary>
    public bool Connected => _agentClient?.IsRunning ?? false;

    public async Task StartAsync(CancellationToken cancel)
    {
        using var operation = _logger.Operation("Config: " + Config.Connection.ToJsonSafe(null, true));

        // A missing Connection section is an error. A disabled one returns early without creating
        // a connector, so Connected stays false and contract lookups fail with "No connection".
        if (Config.Connection == null)
            throw new InvalidOperationException("Failed To start AgentNetworkConnection - configuration not found");

        if (!Config.Connection.Enable)
        {
            operation.SetSuccessResult("Agent network connection disabled in config");
            return;
        }

        // A null or empty host name becomes "localhost", which later selects the local connector
        // path in CreateChannelConnector.
        var host = Config.Connection.HostName?.EmptyToNull() ?? "localhost";
        var port = Config.Connection.Port;

        // Peer ID and product detection run before the try block, so failures here propagate
        // without the connector cleanup in the catch.
        var peerId = await _peerIdProvider.GetAgentPeerIdAsync(cancel);
        var agentStatus = await _productsDetector.GetInstalledProductsAsync(collectRuntimeInfo: Config.ProductsMonitoring.CollectRuntimeInfo, cancel);

        try
        {
            var vcfConfig = new ConnectorConfig
            {
                PierName = peerId.Value,
                ReconnectPolicy =
                {
                    Enable = false, // Reconnect policy disabled here, because we have own reconnect policy
                },
                ConnectionRetrySettings = null, // Disabled for the same reason as reconnect policy

                Tags = new Dictionary<string, string>
                {
                    ["AgentId"] = Config.AgentId.Value.ToString(),
                    ["InstanceId"] = Config.InstanceId.ToString(),
                    ["AgentPeerId"] = peerId.Value,
                    ["AgentType"] = Config.AgentType.ToString(),
                    ["AgentVersion"] = OneAgentConstants.ExecutingAssemblyFileVersion.ToString(),
                    ["AgentHost"] = DnsNameResolver.ResolveHostName(),
                    ["TagVbrHaRole"] = agentStatus.Vbr.HighAvailability.Role.ToString(),
                },
                KeepAlive = new CommunicationHostCore.KeepAliveOption(enabled: true, probeTimeSecond: 2, probeIntervalSecond: 5, retryCount: 5)
            };

            var dbInstanceId = "";
            // The database instance tag is only present when the product status reports VBR as
            // installed.
            if (agentStatus.IsVbrInstalled(out dbInstanceId))
            {
                vcfConfig.Tags["TagVbrDbInstanceId"] = dbInstanceId;
            }

            _agentClient = CreateChannelConnector(host, port, vcfConfig);
            _agentClient.EnableCommunicationNode(OneAgentConstants.CommunicationNodeName);

            // Publish interfaces
            foreach (var factory in _contractFactories)
            {
                // Factories that return null are skipped, so the published set depends on what is
                // available at the moment of the start.
                var contract = await factory.TryGetContractInstanceAsync();
                if (contract == null)
                    continue;
                _agentClient.PublishSingleton(contract);
            }

            _agentClient.Subscribe(new VcfLoggingObserver(_logger));

            // Runs after publishing, so the contracts are already in place when the host first
            // connects and registers.
            await StartLifeCycleAsync();

            var names = _agentClient.GetPublishedProviders().SelectMany(p => p.ContractNames);
            operation.SetSuccessResult($"Started. Pier:\"{_agentClient.PierName}\" Contracts:[{string.Join(", ", names)}]");
        }
        catch (Exception ex)
        {
            var errorMessage = "";
            // Only SPPException gets the host:port prefix and is wrapped in
            // InvalidOperationException. Every other exception is rethrown unchanged with its
            // original stack trace.
            if (ex is SPPException)
            {
                errorMessage = $"Failed to connect to {host}:{port}";
            }

            operation.SetErrorResult(ex, errorMessage);

            // Uses CancellationToken.None so the cleanup still runs when the caller's token is
            // already cancelled. Clearing the field makes Connected report false.
            await _vcfLifeCycleManager.StopAsync(CancellationToken.None);
            _agentClient = null;
            
            if (errorMessage.IsEmpty())
            {
                ExceptionDispatchInfo.Capture(ex).Throw();
            }
            else
            {
                throw new InvalidOperationException($"{errorMessage}. {ex.Message}", ex);
            }
        }

        async Task StartLifeCycleAsync()
        {
            // Snapshot of the reconnect state taken before connecting. It tells apart a StartAsync
            // running inside StartReconnect from an ordinary start.
            var wasReconnecting = IsReconnecting;
            try
            {
                // A TaskCanceledException is swallowed only while a reconnect is in progress.
                // Otherwise it propagates to the outer catch and the connector is torn down.
                await _vcfLifeCycleManager.StartAsync(_agentClient!, cancel);
                await _vcfLifeCycleManager.OnStartConnectTask.WaitAsync(cancel);
            }
            catch (TaskCanceledException) when (IsReconnecting)
            {
            }

            // Example: an ordinary start is mid-connect when a reconnect begins; wasReconnecting
            // is false and IsReconnecting is true, so it waits until StartReconnect sets the
            // event. A start called by StartReconnect itself sees wasReconnecting true and skips
            // the wait, which would otherwise wait on itself.
            if (!wasReconnecting && IsReconnecting)
                await _restartingManualEvent.WaitAsync(cancel);
        }
    }

    /// <summary>
    /// Only stops when a connector exists. Failures are logged rather than thrown, and the field is
    /// cleared on both paths, so a following StartAsync always builds a new connector.
    /// </summary>
    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        try
        {
            if (_agentClient != null)
            {
                await _vcfLifeCycleManager.StopAsync(cancel);
                _agentClient = null;
            }
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            _agentClient = null;
        }
    }

    public void Dispose()
    {
        try
        {
            if (_agentClient != null)
            {
                // Blocks the disposing thread until the lifecycle manager has stopped, running the
                // stop on the thread pool. Errors are only traced.
                Task.Run(() => _vcfLifeCycleManager.StopAsync(CancellationToken.None)).Wait();
            }
        }
        catch (Exception ex)
        {
            _logger.LogTrace(ex.Message);
        }
    }

    public Task<T> GetRemoteHostContractAsync<T>(CancellationToken cancel) where T : class
    {
        return GetRemoteContractAsync<T>(OneAgentNetworkConstants.AgentHostPierId, cancel);
    }

    public T GetRemoteHostContract<T>() where T : class
    {
        // Synchronous wrapper that blocks the caller until the proxy is ready. It cannot be
        // cancelled.
        return Task.Run(() => GetRemoteContractAsync<T>(OneAgentNetworkConstants.AgentHostPierId, CancellationToken.None)).GetAwaiter().GetResult();
    }

    public async Task<T> GetRemoteContractAsync<T>(NetworkPierId pierId, CancellationToken cancel) where T : class
    {
        using var operation =
            _logger.Operation($"Contract:{typeof(T).Name} Pier:{pierId}", LogLevel.Trace);
        try
        {
            using (AgentMetrics.MeasureGetVcfProxy())
            {
                try
                {
                    // A missing or stopped connector is rethrown with the contract and pier names
                    // added, and keeps its InvalidOperationException type so the catch below
                    // treats it as expected.
                    VerifyAgentIsConnected();
                }
                catch (InvalidOperationException ex)
                {
                    throw new InvalidOperationException(
                        $"Failed to get contract \"{typeof(T).Name}\" from \"{pierId}\".", ex);
                }

                return await _agentClient!.GetProxyAsync<T>(pierId.Value).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            // Not-found, not-connected and timeout failures are logged at Information level
            // without the exception. Anything else is logged as a Warning with the exception
            // attached. Both are rethrown.
            var isCriticalError = ex is NamedPierNotFound or InvalidOperationException or TimeoutException;
            _logger.Log(isCriticalError ? LogLevel.Information : LogLevel.Warning, isCriticalError ? null : ex,
                "Unable to open contract \"{ContactName}\" for \"{PierId}\". {ErrorMessage}",
                typeof(T).Name, pierId, ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Returns immediately. The restart runs in the background and its outcome is only logged.
    /// </summary>
    public void StartReconnect()
    {
        Task.Run(async () =>
        {
            using var logOp = _logger.Operation();
            // A call made while a restart is already running is logged and ignored.
            if (IsReconnecting)
            {
                logOp.SetWarningResult("Already reconnecting");
                return;
            }

            // Reset before the delay, so other callers and any in-flight start see the reconnect
            // state for the whole restart.
            _restartingManualEvent.Reset();
            await Task.Delay(TimeSpan.FromSeconds(1)); // Just a little spice to avoid spam

            try
            {
                // Order matters: the old connector is stopped, reconnect backoff state is cleared,
                // then a new connector is built from the current config.
                await StopAsync(CancellationToken.None);
                _reconnectManager.Reset();
                await StartAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult(ex);
            }
            finally
            {
                // Set even when the restart fails, so starts waiting on the event are released.
                _restartingManualEvent.Set();
            }
        });
    }

    private async Task<AgentConnectionRegistrationInfo> PrepareRegistrationInfoAsync(CancellationToken cancellationToken)
    {
        var productsInfo = await _productsDetector.GetInstalledProductsAsync(collectRuntimeInfo: Config.ProductsMonitoring.CollectRuntimeInfo, cancellationToken);
        // Resolved from the service provider on each registration rather than in the constructor.
        var statusProvider = _serviceProvider.GetRequiredService<IAgentStatusProvider>();
        var agentInfo = await statusProvider.GetAgentStatusInfoAsync(connectedToHost: true, cancellationToken);

        var registrationInfo = new AgentConnectionRegistrationInfo
        {
            AgentId = Config.AgentId,
            InstanceId = Config.InstanceId,
            AgentInfo = agentInfo,
            OsType = OsTypeResolver.GetOsType(),
            MonitoredProductsInfo = productsInfo,
            PeerId = await _peerIdProvider.GetAgentPeerIdAsync(cancellationToken)
        };

        return registrationInfo;
    }

    private async Task RegisterConnectionAsync(
        AgentConnectionRegistrationInfo registrationInfo,
        CancellationToken cancellationToken)
    {
        using var logOperation = _logger.Operation();
        try
        {
            // Reaching registration means the channel is up, so the reconnect manager's state is
            // cleared before talking to the host.
            _reconnectManager.Reset();
            var agentHost = await GetRemoteHostContractAsync<IAgentHostContract>(cancellationToken);
            var response = await agentHost.RegisterAgentConnectionAsync(registrationInfo, cancellationToken);

            // The busy retry and agent ID handling apply only to failures that carry a host error.
            // A failure without one goes straight to RegistrationFailedException.
            if (response.Status == AgentRegistrationStatus.RegistrationFailed && response.HostError != null)
            {
                _logger.LogWarning(
                    $"Registration was rejected by the server. Response: {JsonSerializer.Serialize(response)}");
                if (response.HostError.AgentHostErrorType == HostErrorType.ServerIsBusy)
                {
                    // Example: a configured delay of TimeSpan.Zero gives a 1-second start delay.
                    // Any other value is used as is, and MaxRegistrationRetryDelay is passed as
                    // the retrier's second argument.
                    var retryDelay = Config.Connection.RegistrationRetryDelay.Equals(TimeSpan.Zero)
                        ? TimeSpan.FromSeconds(1)
                        : Config.Connection.RegistrationRetryDelay;

                    var retrier = new ExponentialRetrier(retryDelay, Config.Connection.MaxRegistrationRetryDelay);
                    // Repeats while the host still reports busy and the retrier allows another
                    // attempt. The loop can end with a success, a different error, or a response
                    // that is still busy.
                    while (response.HostError?.AgentHostErrorType == HostErrorType.ServerIsBusy &&
                           retrier.WillRetry())
                    {
                        await Task.Delay(retrier.GetNextDelay(), cancellationToken);

                        // Replaces the response, so the checks below look at the outcome of the
                        // last attempt.
                        response = await agentHost.RegisterAgentConnectionAsync(registrationInfo, cancellationToken);
                    }
                }

                if (response.HostError?.AgentHostErrorType == HostErrorType.IncorrectAgentId)
                {
                    // The host error's Data must be a GUID string. Guid.Parse throws
                    // FormatException otherwise, which the general catch logs as a warning and
                    // rethrows.
                    var newAgentId = new AgentId(Guid.Parse(response.HostError.Data));

                    _logger.LogInformation("Agent ID change requested by the Agent host. New ID {NewAgentId}",
                        newAgentId);

                    var config = Config;
                    // Mutates the current options instance and persists it. The registration still
                    // fails below, because the status remains RegistrationFailed.
                    config.AgentId = newAgentId;

                    _configProvider.SaveConfig(config);
                    _logger.LogInformation("Configuration has been updated");
                }
            }

            if (response.Status == AgentRegistrationStatus.RegistrationFailed)
            {
                throw new RegistrationFailedException();
            }

            if (response.Status == AgentRegistrationStatus.AgentDeleted)
            {
                // Caught below, where the removal observer is notified before the exception is
                // rethrown.
                throw new DeletedAgentException(registrationInfo.AgentId);
            }

            _logger.LogInformation("Agent work mode: {workMode}", response.AgentWorkMode);
            // Only reached on a non-failed, non-deleted status.
            _agentWorkModeManager.ChangeMode(response.AgentWorkMode);
        }
        catch (DeletedAgentException ex)
        {
            logOperation.SetErrorResult(ex.Message);
            _agentRemovalObserver.NotifyAgentIsRemoved();
            throw;
        }
        catch (Exception ex)
        {
            logOperation.SetWarningResult(ex.GetFullMessage());
            throw;
        }

        // Raised only after a successful registration. Subscriber exceptions are logged so they do
        // not fail the registration.
        if (OnRegistered != null)
        {
            try
            {
                OnRegistered.Invoke(_agentClient!.Endpoint);
            }
            catch (Exception e)
            {
                _logger.LogError(e);
            }
        }
    }


    /// <summary>
    /// A client certificate thumbprint is required for both paths. A server thumbprint is only
    /// required when the host is not local.
    /// </summary>
    private ChannelConnector CreateChannelConnector(
        string host, int port, ConnectorConfig vcfConfig)
    {
        var clientCertThumbprint = Config.Connection.ClientCertThumbprint.EmptyToNull();
        if (clientCertThumbprint == null)
        {
            throw new Exception("Cyleno Analytics service certificate thumbprint is not configured");
        }

        var clientCert = _certificateStore.FindCertificate(clientCertThumbprint, true)
                         ?? throw new Exception(
                             $"Cannot find Cyleno Analytics service certificate with thumbprint: " +
                             clientCertThumbprint);

        if (IsLocalHost(host))
        {
            return CreateLocalChannelConnector(port, vcfConfig, clientCert);
        }

        var serverCertThumbprint = Config.Connection.ServerCertThumbprint.EmptyToNull();
        if (serverCertThumbprint == null)
        {
            throw new Exception("Cyleno ONE server certificate thumbprint is not configured");
        }

        return CreateRemoteChannelConnector(host, port, vcfConfig, clientCert, serverCertThumbprint);
    }

    private ChannelConnector CreateRemoteChannelConnector(string host, int port, ConnectorConfig vcfConfig,
        X509Certificate2 clientCert, string serverCertThumbprint)
    {
        // The validator is chosen by the configured server thumbprint, and its callback checks the
        // remote certificate during the TLS handshake.
        var validator = _certificateValidatorProvider.Get(serverCertThumbprint);
        // Protobuf surrogates are registered before the serializer used by this connector is
        // created.
        ProtobufSurrogates.RegisterSurrogatesIfRequired();

        var agentClient = new ChannelConnector(host, port, vcfConfig)
        {
            ChannelFactory = new SecureClientChannelFactory()
            {
                LocalCertificates = new X509CertificateCollection(new[] { clientCert }),
                LocalCertificateSelectionCallback = (o, h, certs, cert, acceptableIssuers) => clientCert,
                RemoteCertificateValidationCallback = validator.CertificateValidationCallback
            },
            EndPointHandshake = new EndpointSslClientHandshake(_logger),
            MessageSerializer = ProtobufNetSerializerFactory.Create()
        };

        return agentClient;
    }

    private ChannelConnector CreateLocalChannelConnector(int port, ConnectorConfig vcfConfig,
        X509Certificate2 clientCert)
    {
        // Same setup as the remote connector, but it always connects to "localhost" on the given
        // port.
        ProtobufSurrogates.RegisterSurrogatesIfRequired();
        var agentClient = new ChannelConnector("localhost", port, vcfConfig)
        {
            ChannelFactory = new SecureClientChannelFactory()
            {
                LocalCertificates = new X509CertificateCollection(new[] { clientCert }),
                LocalCertificateSelectionCallback = (o, h, certs, cert, acceptableIssuers) => clientCert,
                RemoteCertificateValidationCallback = (sender, certificate, chain, errors) => true
            },
            EndPointHandshake = new EndpointSslClientHandshake(_logger),
            MessageSerializer = ProtobufNetSerializerFactory.Create()
        };

        return agentClient;
    }

    private bool IsLocalHost(string host)
    {
        return host.Equals("localhost", StringComparison.OrdinalIgnoreCase)
               || host.Equals("127.0.0.1");
    }

    private void VerifyAgentIsConnected()
    {
        // Comparing IsRunning with true also treats a null connector as not connected.
        if (_agentClient?.IsRunning != true)
            throw new InvalidOperationException("No connection");
    }
}
