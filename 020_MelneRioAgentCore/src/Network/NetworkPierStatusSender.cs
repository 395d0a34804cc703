/*
 * Reports the connection status of the agent and its satellites to the remote agent host. After
 * Start, each satellite connect or disconnect event sends one status. Each agent registration
 * sends the agent's connected status, followed by a connected status for every active satellite.
 * Every status carries the configured agent and instance ids, the primary-VBR flag and a peer id
 * from the peer id provider. Send failures are logged as warnings and not rethrown.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Runtime;
using MelneRio.Logging;
using MelneRio.Logging.Extensions;
using Cyleno.SPP.Communication.Triggers;
using Task = System.Threading.Tasks.Task;

namespace MelneRio.Agent.Core.Network;

using TaskCompletionSource = System.Threading.Tasks.TaskCompletionSource;

public class NetworkPierStatusSender
{
    private IAgentNetworkConnection _agentNetworkConnection;
    private ISatellitesRunnerManager _satellitesManager;
    private IProductsMonitoringService _productsMonitor;
    private INetworkPeerIdProvider _peerIdProvider;
    private readonly IOptionsMonitor<OneAgentConfig> _config;
    private readonly ILogger<NetworkPierStatusSender> _logger;
    /// <summary>
    /// 0 before Start and 1 after. It is changed only by CompareExchange, so the handlers are
    /// subscribed at most once.
    /// </summary>
    private int _started;

    public NetworkPierStatusSender(
        IAgentNetworkConnection agentNetworkConnection,
        ISatellitesRunnerManager satellitesManager,
        IProductsMonitoringService productsMonitor,
        INetworkPeerIdProvider peerIdProvider,
        IOptionsMonitor<OneAgentConfig> config,
        ILogger<NetworkPierStatusSender> logger)
    {
        _agentNetworkConnection = agentNetworkConnection;
        _satellitesManager = satellitesManager;
        _productsMonitor = productsMonitor;
        _peerIdProvider = peerIdProvider;
        _config = config;
        _logger = logger;
    }

    public void Start()
    {
        using var op = _logger.Operation();

        // Only the first caller moves 0 to 1. A repeated or concurrent Start returns here, so
        // handlers are not added twice, which would send every status twice.
        if (Interlocked.CompareExchange(ref _started, 1, 0) != 0)
        {
            op.SetWarningResult("Second start ignored");
            return;
        }

        // Runs on the thread that raises the event and blocks it until the status is sent, because
        // the helpers below wait synchronously.
        _satellitesManager.OnSatelliteConnectChanged +=
            ((ISatelliteInstanceManager mng, bool connected) info) =>
            {
                SendSatelliteConnectionStatus(info.mng.ServiceInfo.Type, info.connected, info.mng.ProcessId);
            };

        // The registration argument is ignored; each OnRegistered event resends the agent status
        // and the status of every active satellite.
        _agentNetworkConnection.OnRegistered += _ =>
        {
            //fire and forgot since the invoke should not be awaited. waiting send response can cause possible deadlocks between SatelliteConnectCounter and ConnectagentAndLauchSatellites.
            Task.Run(SendAgentConnectionStatusAsync).Forget();
        };
    }

    /// <summary>
    /// Sends one status for a satellite. Only the connected status carries the process id; the
    /// disconnected one has the type and peer id only.
    /// </summary>
    private void SendSatelliteConnectionStatus(SatelliteType satelliteType, bool connected, ProcessId? satelliteProcessId)
    {
        var logger = _logger;
        using var op = logger.Operation(
            $"Satellite[{satelliteType}] {(connected ? "connected" : "disconnected")} {nameof(satelliteProcessId)}: {satelliteProcessId}");

        try
        {
            // The primary flag and the peer id are recomputed for each event, so they follow the
            // current installed products.
            var isPrimary = this.CheckIsPrimary();
            var myPeerId = GetSatellitePeerId(satelliteType);
            var hostContract = _agentNetworkConnection.GetRemoteHostContract<IAgentHostContract>();
            hostContract.SetPierConnectionStatus(
                connected
                    ? NetworkPierConnectionStatus.ConnectedStatus(
                        _config.CurrentValue.AgentId, _config.CurrentValue.InstanceId, isPrimary, myPeerId, satelliteType, satelliteProcessId)
                    : NetworkPierConnectionStatus.DisconnectedStatus(
                        _config.CurrentValue.AgentId, _config.CurrentValue.InstanceId, isPrimary, myPeerId, satelliteType)
            );
        }
        catch (Exception ex)
        {
            // The failure is logged and swallowed, so it never reaches the code raising
            // OnSatelliteConnectChanged. The status is not retried.
            op.SetWarningResult($"Unable to send satellite connection status to the agent host server. {ex.GetFullMessage()}");
        }
    }

    /// <summary>
    /// Runs on a thread-pool thread. It awaits the host contract but still blocks on the product
    /// and peer id lookups through the synchronous helpers.
    /// </summary>
    private async Task SendAgentConnectionStatusAsync()
    {
        using var logOp = _logger.Operation();

        try
        {
            var isPrimary = this.CheckIsPrimary();
            var myPeerId = GetAgentPeerId();
            var hostContract = await _agentNetworkConnection.GetRemoteHostContractAsync<IAgentHostContract>(CancellationToken.None);
            hostContract.SetPierConnectionStatus(
                NetworkPierConnectionStatus.ConnectedStatus(
                    _config.CurrentValue.AgentId, _config.CurrentValue.InstanceId, isPrimary, myPeerId)
            );

            // Each active satellite gets its own connected status with its type and process id. An
            // exception on any send ends the loop, so later satellites go unreported until the
            // next registration.
            foreach (var manager in _satellitesManager.SatelliteManagers)
            {
                if (manager.Status == SatelliteStatus.Active)
                {
                    var satellitePeerId = GetSatellitePeerId(manager.Type);

                    hostContract.SetPierConnectionStatus(
                        NetworkPierConnectionStatus.ConnectedStatus(
                            _config.CurrentValue.AgentId, _config.CurrentValue.InstanceId,
                            isPrimary, satellitePeerId, manager.ServiceInfo.Type, manager.ProcessId));

                    _logger.LogInformation(
                        $"Send satellite[{manager.ServiceInfo.Type}] connected status");
                }
            }
        }
        catch (Exception ex)
        {
            // As with satellite events, the error is only logged, and nothing is resent until
            // OnRegistered fires again.
            logOp.SetWarningResult($"Unable to send agent connection status to the agent host server. {ex.GetFullMessage()}");
        }
    }

    /// <summary>
    /// Waits synchronously, with no cancellation, so the non-async event handler can use the async
    /// product query.
    /// </summary>
    private bool CheckIsPrimary()
    {
        return _productsMonitor.GetInstalledProductsAsync(CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult().IsOnPrimaryVbr();
    }

    /// <summary>
    /// The same blocking pattern is used for both peer id lookups; each call waits on the provider
    /// with no cancellation.
    /// </summary>
    private NetworkPierId GetAgentPeerId()
    {
        return _peerIdProvider.GetAgentPeerIdAsync(CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    private NetworkPierId GetSatellitePeerId(SatelliteType satelliteType)
    {
        return _peerIdProvider.GetSatellitePeerIdAsync(satelliteType, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }
}
