/*
 * Tracks agent liveness from heartbeats and keeps a per-agent status change-set version in step
 * with the agent. Each heartbeat applies any changed statuses to the status repository and records
 * the arrival time and accepted version. It tells the agent to resend its full statuses when the
 * agent's previous version does not match the stored one. A periodic timer drops agents whose last
 * heartbeat is older than the maximum inactivity, invalidates their connection status and raises
 * Inaccessible. The first heartbeat for an unknown key raises Connected. The dictionary is shared
 * by the timer callback, heartbeat calls and disconnect calls.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using static MelneRio.Agent.Interface.Models.AgentHeartbeatInfo;

namespace MelneRio.Agent.Host.AgentManagement.Heartbeats;

public class AgentHeartbeatReceivingService : IAgentHeartbeatReceivingService, IDisposable
{
    private readonly PeriodicTimerWrapper _timer;
    private readonly IAgentStatusRepository _agentStatusRepository;
    private readonly ILogger<AgentHeartbeatReceivingService> _logger;
    private readonly AgentHostHeartbeatConfig _heartbeatConfig;
    /// <summary>
    /// Holds one entry per agent id and instance pair that is currently considered alive.
    /// </summary>
    private readonly ConcurrentDictionary<AgentKey, AgentUpdateInfo> _agentsUpdates = new();

    public AgentHeartbeatReceivingService(
        IAgentStatusRepository agentStatusRepository,
        IOneAgentHostServerConfigProvider configProvider,
        ILogger<AgentHeartbeatReceivingService> logger)
    {
        _agentStatusRepository = agentStatusRepository;

        _logger = logger;
        _heartbeatConfig = configProvider.GetConfig().Heartbeat;

        // Checks three times per inactivity window, so a silent agent is dropped at most about a
        // third of the window late. For example, 90 seconds gives a 30 second period.
        var period = TimeSpan.FromSeconds(_heartbeatConfig.AgentMaxInactivity.TotalSeconds / 3);
        _timer = new PeriodicTimerWrapper(OnTimerCallback, period, true);
    }

    public event Action<AgentId, AgentInstanceId, IAgentHeartbeatReceivingService.AliveStatusEnum>? AgentOwnStatusChangedEvent;

    private async Task OnTimerCallback(CancellationToken cancel)
    {
        try
        {
            // Iterates over a snapshot, so entries can be removed inside the loop.
            foreach (var element in _agentsUpdates.ToArray())
            {
                var timePassed = DateTimeOffset.Now - element.Value.LastHeartbeatTime;
                if (timePassed > _heartbeatConfig.AgentMaxInactivity)
                {
                    _logger.Info(
                        "AgentHeartbeat timeout ({TimePassed}), status invalidated. Agent[{AgentId}] InstanceId: {InstanceId} from \"{Host}\"",
                        timePassed, element.Key.AgentId, element.Key.InstanceId, element.Value.Hostname);

                    // Removing the entry means the agent's next heartbeat is treated as a new
                    // appearance and raises Connected again.
                    _agentsUpdates.Remove(element.Key, out var removed);

                    _agentStatusRepository.InvalidateAgentConnectionStatus(element.Key.AgentId, element.Key.InstanceId);
                    AgentOwnStatusChangedEvent?.Invoke(element.Key.AgentId, element.Key.InstanceId, IAgentHeartbeatReceivingService.AliveStatusEnum.Inaccessible);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Unable to check agent statuses invalidation");
        }
    }

    public AgentHeartbeatResponse UpdateAgentHeartbeat(AgentHeartbeatInfo heartbeatInfo)
    {
        try
        {
            // Changed statuses are applied before the version check, even when the reply will ask
            // for a resend. The last argument is true when the agent sent no previous version.
            if (heartbeatInfo.Statuses.ChangedStatuses.Count > 0)
            {
                _agentStatusRepository.UpdateAgentInfo(
                    heartbeatInfo.AgentId,
                    heartbeatInfo.InstanceId,
                    heartbeatInfo.Statuses.ChangedStatuses,
                    !heartbeatInfo.Statuses.PrevVersion.HasValue);
            }

            var key = new AgentKey(heartbeatInfo.AgentId, heartbeatInfo.InstanceId);
            // A missing entry means the agent is new or was dropped by the timer or by
            // SetAgentDisconnected.
            var updateInfo = _agentsUpdates.GetValueOrDefault(key);
            if (updateInfo == null)
            {
                _logger.Info(
                    "AgentHeartbeat has appeared. Agent[{AgentId}] InstanceId: {InstanceId} from \"{Host}\"",
                    heartbeatInfo.AgentId, heartbeatInfo.InstanceId, heartbeatInfo.Host);
                AgentOwnStatusChangedEvent?.Invoke(heartbeatInfo.AgentId, heartbeatInfo.InstanceId, IAgentHeartbeatReceivingService.AliveStatusEnum.Connected);
            }

            var storageChangeSetVersion = updateInfo?.ChangeSetVersion;
            // A resend is needed only for a delta whose base differs from what is stored. If 6 is
            // stored, Prev 7 triggers a resend. A new agent sending Prev 5 has nothing stored and
            // also gets a resend. A full send without Prev never does.
            var requestResendFullStatuses = heartbeatInfo.Statuses.PrevVersion.HasValue
                && heartbeatInfo.Statuses.PrevVersion != storageChangeSetVersion;
            // After a mismatch the stored version is cleared, so later deltas keep failing until
            // the agent sends a full set. With that full set, its CurrentVersion, for example 9,
            // is stored.
            int? newStorageChangeSetVersion = requestResendFullStatuses
                ? default(int?)
                : heartbeatInfo.Statuses.CurrentVersion;

            // The entry is replaced on every heartbeat, which refreshes the time the timer
            // compares against.
            _agentsUpdates[key] = new AgentUpdateInfo(DateTimeOffset.Now, newStorageChangeSetVersion, heartbeatInfo.Host);

            if (requestResendFullStatuses)
                _logger.Warning(
                    "AgentStatusInfo resend is required. Agent[{AgentId}] InstanceId: {InstanceId} from \"{Host}\"",
                    heartbeatInfo.AgentId, heartbeatInfo.InstanceId, heartbeatInfo.Host);

            // Ok is always set on success. ResendRequired is OR-ed in as a flag when a full resend
            // is needed.
            return new AgentHeartbeatResponse()
            {
                Status = HeartbeatResponseStatus.Ok
                         | (requestResendFullStatuses ? HeartbeatResponseStatus.ResendRequired : HeartbeatResponseStatus.None),
            };
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Unable to receive agent status: {AgentHeartbeatInfo}", heartbeatInfo);
            // On failure the status lacks even Ok, which is how the agent can tell the heartbeat
            // was not accepted.
            return new AgentHeartbeatResponse()
            {
                Status = HeartbeatResponseStatus.None,
            };
        }
    }

    /// <summary>
    /// Only forgets the agent. Unlike the timeout path, it neither invalidates the repository
    /// status nor raises an event.
    /// </summary>
    public void SetAgentDisconnected(AgentId agentId, AgentInstanceId instanceId)
    {
        var key = new AgentKey(agentId, instanceId);
        try
        {
            if (_agentsUpdates.TryRemove(key, out var removedObj))
                _logger.Info($"AgentHeartbeat status invalidated. {key}");
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"SetAgentDisconnected error. {key}");
        }
    }

    public void Dispose()
    {
        _timer.Dispose();
    }

    /// <summary>
    /// The record struct gives value equality, so equal id pairs map to the same dictionary entry.
    /// </summary>
    private record struct AgentKey(AgentId AgentId, AgentInstanceId InstanceId);

    private record AgentUpdateInfo(DateTimeOffset LastHeartbeatTime, int? ChangeSetVersion, string Hostname);
}
