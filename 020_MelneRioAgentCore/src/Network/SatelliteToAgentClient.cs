/*
 * Connects a satellite process to the local agent through a channel connector on localhost,
 * publishes the satellite's worker contract (plus any contracts a caller adds), and registers the
 * connection with the agent's IAgentContract. StartAsync builds the connector, registers once
 * directly, and re-registers from a connector observer on each later reconnect; a later disconnect
 * raises Disconnected. A successful registration pushes the agent's status and work mode to the
 * injected observers and raises Connected. A failed one throws, first storing a corrected peer id
 * if the agent reports an incorrect one. GetRemoteContract returns proxies to other piers through
 * the same connector, so it needs a started, running connection.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Interface.Utils;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network;

/// <summary>
/// Settings read by StartAsync and, on every registration, by RegisterConnection.
/// </summary>
public class SatelliteToAgentClientConfig
{
    public AgentId AgentId { get; set; }
    public SatelliteType SatelliteType { get; set; }

    public int AgentPort { get; set; }
    public string AgentCertThumbprint { get; set; }
    public X509Certificate2 ClientCert { get; set; }
    /// <summary>
    /// Used as the retry delay both for the first connect (when ForceReconnectOnStart is set) and
    /// for every connect after the first registration.
    /// </summary>
    public TimeSpan ReconnectDelay { get; set; } = TimeSpan.FromSeconds(10);

    /// <summary>
    /// When true, the first connect in StartAsync already uses the unlimited retry settings;
    /// otherwise no retry settings are supplied for it.
    /// </summary>
    public bool ForceReconnectOnStart { get; set; }
    /// <summary>
    /// Optional base tag set. When supplied, GetClientTags adds to this same dictionary instead of
    /// a copy.
    /// </summary>
    public Dictionary<string, string> ClientTags { get; set; }

    public NetworkPierId? PeerId { get; set; }
}

public class SatelliteToAgentClient : ISatelliteToAgentClient
{
    public event EventHandler Connected;
    public event EventHandler Disconnected;

    #region Private Vars

    private readonly ISatelliteWorkerContract _satelliteWorkerContract;

    private readonly IProcessIdProvider _processIdProvider;

    private readonly IEnumerable<IAgentWorkModeObserver> _agentWorkModeObservers;

    private readonly IEnumerable<IAgentStatusInfoObserver> _agentStatusInfoObservers;

    private readonly SatellitePeerIdProvider _peerIdProvider;

    private readonly ILogger<SatelliteToAgentClient> _logger;

    /// <summary>
    /// Shared by start, stop, proxy lookup and registration. It is null before StartAsync, after
    /// StopAsync and after a failed start.
    /// </summary>
    private ChannelConnector _agentClient;

    #endregion

    #region Public methods

    public SatelliteToAgentClient(
        ISatelliteWorkerContract satelliteWorkerContract,
        IAgentConfigurationManager agentConfigurationManager,
        IProcessIdProvider processIdProvider,
        IEnumerable<IAgentWorkModeObserver> agentWorkModeObservers,
        IEnumerable<IAgentStatusInfoObserver> agentStatusInfoObservers,
        SatellitePeerIdProvider peerIdProvider,
        ILogger<SatelliteToAgentClient> logger)
    {
        _satelliteWorkerContract = satelliteWorkerContract;
        _processIdProvider = processIdProvider;
        _agentWorkModeObservers = agentWorkModeObservers;
        _agentStatusInfoObservers = agentStatusInfoObservers;
        _peerIdProvider = peerIdProvider;
        _logger = logger;
    }

    public async Task StartAsync(
        SatelliteToAgentClientConfig config,
        Action<ChannelHostBase> publishContractsFunc = null,
        CancellationToken cancel = default)
    {
        using var logOp = _logger.Operation($"Config: {config.ToJsonSafe()}");

        try
        {
            // Retries without limit: RetryCount is int.MaxValue and NeedRetryOnError logs the
            // attempt index and always answers true.
            var reconnectSettings = new ConnectionRetrySettings
            {
                RetryCount = int.MaxValue,
                RetryDelay = config.ReconnectDelay,
                NeedRetryOnError = (exception, i) =>
                {
                    _logger.Information($"Connection retry: {i}. On error: {exception.GetFullMessage(true)}");
                    return true;
                }
            };

            // Resolved before the connector is built because it is used both as the pier name and
            // as a tag.
            var satellitePeerId = await _peerIdProvider.GetSatellitePeerIdAsync(config.SatelliteType, cancel);

            var connParams = new ConnectorConfig
            {
                PierName = satellitePeerId.Value,
                ReconnectPolicy = {Enable = true},
                ConnectionRetrySettings = config.ForceReconnectOnStart ? reconnectSettings : null,
                Tags = GetClientTags(config, satellitePeerId)
            };

            // Surrogates are registered before the protobuf serializer is created and attached.
            ProtobufSurrogates.RegisterSurrogatesIfRequired();

            _agentClient = new ChannelConnector("localhost", config.AgentPort, connParams)
            {
                MessageSerializer = ProtobufNetSerializerFactory.Create()
            };

            // Contracts are published before StartAsync connects, so they are already in place
            // when the connection is up.
            _agentClient.PublishSingleton(_satelliteWorkerContract);

            publishContractsFunc?.Invoke(_agentClient);

            // Callbacks raised during the initial connect are ignored because StartAsync registers
            // itself and surfaces failures as exceptions. After a later reconnect, registration
            // runs on a background task whose faults are only logged. A later disconnect raises
            // Disconnected.
            _agentClient.Subscribe(new VcfConnectorObserver(
                (channel, onConnectStart) =>
                {
                    if (!onConnectStart)
                    {
                        Task.Run(async () => { await RegisterConnection(config); }).LogFault(_logger);
                    }
                }, (channel, error, onConnectStart) =>
                {
                    if (!onConnectStart)
                    {
                        OnDisconnected();
                    }
                }));

            _agentClient.Subscribe(new VcfLoggingObserver(_logger));

            await _agentClient.StartAsync(cancel);

            // A Failure result from the agent throws here, so a rejected satellite never finishes
            // StartAsync and the connector is stopped in the catch.
            await RegisterConnection(config);

            _logger.LogInformation("Connected");

            // From here on connParams carries the unlimited retry settings, which were withheld
            // from the first connect unless ForceReconnectOnStart was set.
            connParams.ConnectionRetrySettings = reconnectSettings;

            var contracts = _agentClient.GetPublishedProviders().SelectMany(p => p.ContractNames);
            logOp.SetSuccessResult($"Started. Pier:\"{_agentClient.PierName}\" Contracts:[{string.Join(", ", contracts)}]");
        }
        catch (Exception exception)
        {
            var failMessage = "";

            switch (exception)
            {
                case SPPException:
                    failMessage = $"Failed to connect to vcf://localhost:{config.AgentPort}";
                    break;
            }

            logOp.SetErrorResult(exception, failMessage);
            // The connector is stopped and cleared so later proxy requests fail with "No
            // connection".
            _agentClient?.Stop();
            _agentClient = null;
            if (failMessage.IsEmpty()) throw;
            throw new InvalidOperationException(failMessage + ". " + exception.Message, exception);
        }
    }

    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        try
        {
            // A second call does nothing. The catch also clears the field when Stop throws, so the
            // client is never left holding a half-stopped connector.
            if (_agentClient != null)
            {
                _agentClient.Stop();
                _agentClient = null;
            }
        }
        catch (Exception)
        {
            _agentClient = null;
            throw;
        }
    }

    /// <summary>
    /// Gets instance of interface exposed by one of the servers (pier) connected to the same local host.
    /// </summary>
    public async Task<T> GetRemoteContractAsync<T>(NetworkPierId pierId, CancellationToken cancel) where T : class
    {
        using var logOp = _logger.Operation($"Contract:{typeof(T).Name} Pier:{pierId}", LogLevel.Trace);

        try
        {
            using var metricsScope = AgentMetrics.MeasureGetVcfProxy();
            // Covers both a missing connector and one that has stopped running.
            if (_agentClient?.IsRunning != true)
            {
                throw new InvalidOperationException(
                    $"Failed to get contract \"{typeof(T).Name}\" from \"{pierId}\". No connection");
            }

            return await _agentClient.GetProxyAsync<T>(pierId.Value).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // Expected failures (pier not found, no connection, timeout) are logged at Information
            // without the stack. Anything else is logged at Warning with the exception. Either way
            // the exception is rethrown.
            var isException = exception is NamedPierNotFound or InvalidOperationException or TimeoutException;

            _logger.Log(isException ? LogLevel.Information : LogLevel.Warning, isException ? null : exception,
                "Unable to open contract \"{ContactName}\" for \"{PierId}\". {ErrorMessage}",
                typeof(T).Name, pierId, exception.Message);

            throw;
        }
    }

    /// <summary>
    /// Gets instance of interface exposed by one of the servers (pier) connected to the same local host.
    /// </summary>
    public T GetRemoteContract<T>(NetworkPierId pierId) where T : class 
        => Task.Run(() => GetRemoteContractAsync<T>(pierId, CancellationToken.None))
            .GetAwaiter().GetResult();

    /// <summary>
    /// Builds the pier id from agent id and satellite type, then blocks on the async lookup run on
    /// the thread pool. GetResult rethrows the original exception rather than an
    /// AggregateException.
    /// </summary>
    public T GetRemoteContract<T>(AgentId agentId, SatelliteType satelliteType) where T : class
        => Task.Run(() => GetRemoteContractAsync<T>(new NetworkPierId(agentId, satelliteType), CancellationToken.None))
            .GetAwaiter().GetResult();

    /// <summary>
    /// Stops the connector but leaves the field set, and swallows any stop error at Trace level.
    /// </summary>
    public void Dispose()
    {
        try
        {
            _agentClient?.Stop();
        }
        catch (Exception exception)
        {
            _logger.LogTrace(exception.Message);
        }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Subscriber exceptions are logged instead of propagated, so a failing handler does not fail
    /// registration.
    /// </summary>
    protected virtual void OnConnected()
    {
        try
        {
            Connected?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception);
        }
    }

    protected virtual void OnDisconnected()
    {
        try
        {
            Disconnected?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception);
        }
    }

    /// <summary>
    /// Runs once from StartAsync and again after each reconnect. The peer id is fetched anew each
    /// time, so an id stored after an IncorrectPeerId failure is sent on the next attempt.
    /// </summary>
    private async Task RegisterConnection(SatelliteToAgentClientConfig config)
    {
        using var logOp = _logger.Operation();

        try
        {
            // The proxy is requested without a pier name, so it targets the agent this connector
            // is attached to.
            var agentContract = _agentClient.GetProxy<IAgentContract>();

            var connectionRegistrationInfo = new SatelliteConnectionRegistrationInfo
            {
                SatelliteType = config.SatelliteType,
                Version = OneAgentConstants.ExecutingAssemblyFileVersion,
                AgentId = config.AgentId,
                HostName = DnsNameResolver.ResolveHostName(),
                ProcessId = _processIdProvider.GetProcessId(),
                PeerId = await _peerIdProvider.GetSatellitePeerIdAsync(config.SatelliteType, CancellationToken.None)
            };

            var registrationResult = agentContract.RegisterSatelliteConnection(connectionRegistrationInfo);

            HandleRegistrationResult(registrationResult);

            logOp.SetSuccessResult($"Agent info: {registrationResult.AgentStatus}");
        }
        catch (Exception exception)
        {
            logOp.SetWarningResult(exception.GetFullMessage(true));
            throw;
        }
    }

    /// <summary>
    /// Caller tags win: with ClientTags {"AgentId":"a1"}, TryAdd keeps "a1" and adds only
    /// SatelliteType. SatellitPeerId uses Add, which throws if the dictionary already holds that
    /// key.
    /// </summary>
    private Dictionary<string, string> GetClientTags(SatelliteToAgentClientConfig config, NetworkPierId satellitePeerId)
    {
        var tags = config.ClientTags ?? new Dictionary<string, string>();
        foreach (var kvp in GetConfigTags(config))
        {
            tags.TryAdd(kvp.Key, kvp.Value);
        }

        tags.Add("SatellitPeerId", satellitePeerId.Value);
        return tags;
    }

    private IEnumerable<KeyValuePair<string, string>> GetConfigTags(SatelliteToAgentClientConfig config)
    {
        yield return new KeyValuePair<string, string>("AgentId",
            config.AgentId.Value.ToString());
        yield return new KeyValuePair<string, string>("SatelliteType",
            config.SatelliteType.ToString());
    }

    /// <summary>
    /// Any status other than Success or Failure throws ArgumentOutOfRangeException, which fails the
    /// registration.
    /// </summary>
    private void HandleRegistrationResult(SatelliteRegistrationResult result)
    {
        switch  (result.Status)
        { 
            case SatelliteRegistrationStatus.Success:
                HandleSuccessfulRegistration(result.AgentStatus);
                break;

            case SatelliteRegistrationStatus.Failure:
                HandleFailedRegistration(result);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(result.Status), result.Status, null);
        }
    }

    /// <summary>
    /// Status observers run before work-mode observers, and Connected fires last. An exception from
    /// any observer skips the rest and makes the registration throw.
    /// </summary>
    private void HandleSuccessfulRegistration(AgentStatusInfo agentInfo)
    {
        foreach (var observer in _agentStatusInfoObservers)
        {
            observer.OnAgentStatusInfoChanged(agentInfo);
        }

        foreach (var observer in _agentWorkModeObservers)
        {
            observer.OnAgentWorkModeChanged(agentInfo.AgentWorkMode);
        }

        OnConnected();
    }

    /// <summary>
    /// Every failure ends in an exception carrying the agent's message. IncorrectPeerId first
    /// stores the id the agent returned in result.Data, while AgentIdMismatch takes no extra step.
    /// </summary>
    private void HandleFailedRegistration(SatelliteRegistrationResult result)
    {
        switch (result.FailureReason)
        {
            case SatelliteRegistrationFailureReason.AgentIdMismatch:
                break;
            case SatelliteRegistrationFailureReason.IncorrectPeerId:
                _peerIdProvider.UpdateSatellitePeerId(new NetworkPierId(result.Data));
                break;
        }

        throw new Exception(result.Message);
    }

    #endregion
}
