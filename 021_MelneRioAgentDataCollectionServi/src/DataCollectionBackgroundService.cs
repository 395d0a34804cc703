/*
 * Starts and stops the data-collection satellite as a hosted service. On start, if the connection
 * is enabled in configuration, it builds a client configuration from the options, starts the
 * satellite-to-agent client and publishes the injected contract objects as singletons over it;
 * after that it runs the general initialization job. The initialization job runs whether or not
 * the connection is enabled. On stop, only the client is stopped. All settings are read through
 * the options wrapper rather than copied at construction.
 */
using JetBrains.Annotations;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.DataCollectionService.Initialization;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService;

/// <summary>
/// The host calls StartAsync once at startup and StopAsync at shutdown; this class holds no state
/// of its own beyond the injected dependencies.
/// </summary>
public class DataCollectionBackgroundService : IHostedService
{
    /// <summary>
    /// Each contract field is kept only so that the publish callback in StartAsync can hand it to
    /// the communication client.
    /// </summary>
    [NotNull]
    private readonly ISatelliteToAgentClient _satelliteToAgentClient;

    [NotNull]
    private readonly IOptions<DataCollectionServiceConfig> _options;

    [NotNull]
    private readonly IMasterDataCollectionContract _masterDataCollectionContract;

    [NotNull]
    private readonly IWorkerDataCollectionContract _workerDataCollectionContract;

    [NotNull]
    private readonly IUserPoolContract _userPoolContract;

    [NotNull]
    private readonly IClassPoolContract _classPoolContract;

    [NotNull]
    private readonly IHostPoolContract _hostPoolContract;

    [NotNull]
    private readonly ITaskPoolContract _taskPoolContract;

    [NotNull]
    private readonly ITaskContract _taskContract;

    [NotNull]
    private readonly ICollectionContract _collectionContract;

    [NotNull]
    private readonly IFieldMethodContract _fieldMethodContract;

    [NotNull]
    private readonly IMethodCallContract _methodCallContract;

    [NotNull]
    private readonly IProxiedObjectContract _proxiedObjectContract;

    [NotNull]
    private readonly INotificationMessageContract _notificationMessageContract;

    /// <summary>
    /// Awaited at the end of StartAsync, after the client start has completed.
    /// </summary>
    [NotNull]
    private readonly GeneralServiceInitialization _generalServiceInitialization;

    [NotNull]
    private readonly ILogger<DataCollectionBackgroundService> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="DataCollectionBackgroundService"/> class.
    /// </summary>
    /// <param name="satelliteToAgentClient">The satellite to agent client.</param>
    /// <param name="options">The configuration options.</param>
    /// <param name="masterDataCollectionContract">The master datacollection contract.</param>
    /// <param name="workerDataCollectionContract">The worker datacollection contract.</param>
    /// <param name="userPoolContract">The user pool contract.</param>
    /// <param name="classPoolContract">The class pool contract.</param>
    /// <param name="hostPoolContract">The host pool contract.</param>
    /// <param name="taskPoolContract">The task pool contract.</param>
    /// <param name="taskContract">The calderex task contract.</param>
    /// <param name="collectionContract">The collection contract.</param>
    /// <param name="fieldMethodContract">The field method contract.</param>
    /// <param name="methodCallContract">The method call contract.</param>
    /// <param name="proxiedObjectContract">The proxied object contract.</param>
    /// <param name="notificationMessageContract">The notification message contract.</param>
    /// <param name="generalServiceInitialization">The general initialization job.</param>
    /// <param name="logger">The logger instance.</param>
    public DataCollectionBackgroundService(
        [NotNull] ISatelliteToAgentClient satelliteToAgentClient,
        [NotNull] IOptions<DataCollectionServiceConfig> options,
        [NotNull] IMasterDataCollectionContract masterDataCollectionContract,
        [NotNull] IWorkerDataCollectionContract workerDataCollectionContract,
        [NotNull] IUserPoolContract userPoolContract,
        [NotNull] IClassPoolContract classPoolContract,
        [NotNull] IHostPoolContract hostPoolContract,
        [NotNull] ITaskPoolContract taskPoolContract,
        [NotNull] ITaskContract taskContract,
        [NotNull] ICollectionContract collectionContract,
        [NotNull] IFieldMethodContract fieldMethodContract,
        [NotNull] IMethodCallContract methodCallContract,
        [NotNull] IProxiedObjectContract proxiedObjectContract,
        [NotNull] INotificationMessageContract notificationMessageContract,
        [NotNull] GeneralServiceInitialization generalServiceInitialization,
        ILogger<DataCollectionBackgroundService> logger)
    {
        _satelliteToAgentClient = satelliteToAgentClient;
        _options = options;
        _masterDataCollectionContract = masterDataCollectionContract;
        _workerDataCollectionContract = workerDataCollectionContract;
        _userPoolContract = userPoolContract;
        _classPoolContract = classPoolContract;
        _hostPoolContract = hostPoolContract;
        _taskPoolContract = taskPoolContract;
        _taskContract = taskContract;
        _collectionContract = collectionContract;
        _fieldMethodContract = fieldMethodContract;
        _methodCallContract = methodCallContract;
        _proxiedObjectContract = proxiedObjectContract;
        _notificationMessageContract = notificationMessageContract;
        _generalServiceInitialization = generalServiceInitialization;
        _logger = logger;
    }

    /// <summary>
    /// Reads the options value on every access, so each use in StartAsync, including inside the
    /// publish callback, goes through the same options instance.
    /// </summary>
    private DataCollectionServiceConfig Config => _options.Value;


    /// <inheritdoc />
    public async Task StartAsync(CancellationToken cancel)
    {
        // The operation scope is disposed when StartAsync returns, so it spans both the client
        // start and the initialization job.
        using var logOp = _logger.Operation();

        // When the connection is disabled, no client is started and no contract is published, but
        // the initialization job below still runs.
        if (Config.Connection.Enable)
        {
            // AgentPort is required: a null port throws InvalidOperationException before the
            // client is started, and StartAsync then ends without running the initialization job.
            var config = new SatelliteToAgentClientConfig()
            {
                AgentId = Config.AgentId,
                SatelliteType = Config.SatelliteType,
                AgentPort = Config.Connection.AgentPort
                            ?? throw new InvalidOperationException("Agent port is null in Config.SatelliteConnection"),
                ReconnectDelay = Config.Connection.ReconnectDelay,
                ForceReconnectOnStart = Config.Connection.ForceReconnectOnStart,
                ClientTags = Config.Connection.ClientTags,
                PeerId = Config.Connection.PeerId,
            };

            // The callback receives the client's publishing object, and the same cancellation
            // token governs the whole client start.
            await _satelliteToAgentClient.StartAsync(config, c =>
            {
                // The master contract is published only for a Master agent, so a Master agent
                // publishes 12 contracts and any other agent type publishes 11.
                if (Config.AgentType is AgentType.Master)
                {
                    c.PublishSingleton(_masterDataCollectionContract);
                }

                // The worker contract and every contract after it are published for all agent
                // types.
                c.PublishSingleton(_workerDataCollectionContract);
                c.PublishSingleton(_userPoolContract);
                c.PublishSingleton(_classPoolContract);
                c.PublishSingleton(_hostPoolContract);
                c.PublishSingleton(_taskPoolContract);
                c.PublishSingleton(_taskContract);
                c.PublishSingleton(_collectionContract);
                c.PublishSingleton(_fieldMethodContract);
                c.PublishSingleton(_methodCallContract);
                c.PublishSingleton(_proxiedObjectContract);
                c.PublishSingleton(_notificationMessageContract);
            }, cancel);
        }

        // Runs only after the client start has finished (when enabled), so the contracts are
        // already published; an exception here propagates out of StartAsync.
        await _generalServiceInitialization.Initialize(cancel);
    }

    /// <inheritdoc />
    public async Task StopAsync(CancellationToken cancel)
    {
        // The operation scope covers only the client stop.
        using var logOp = _logger.Operation();
        // Called even when the connection was disabled and the client was never started; the
        // initialization job is not stopped here.
        await _satelliteToAgentClient.StopAsync(cancel);
    }
}
