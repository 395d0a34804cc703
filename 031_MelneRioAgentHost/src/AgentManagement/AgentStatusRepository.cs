/*
 * Keeps an in-memory picture of each agent's instances: agent info, monitored products and
 * satellites per instance, plus a separate host-set status per agent and instance. All writes go
 * through UpdateAgentInfo, which merges a heartbeat's pieces into the stored record under one
 * lock, replaces that record, logs it, and then raises change events after the lock is released.
 * UpdateHostAgentStatus and InvalidateAgentConnectionStatus build their input and call
 * UpdateAgentInfo. Readers treat the first stored instance whose products are on a primary VBR as
 * the agent's primary instance. Events are raised only for primary instances.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Microsoft.Extensions.Logging;
using ProtoBuf;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Enums;
using MelneRio.MsLoggerExtensions;

namespace MelneRio.Agent.Host.AgentManagement;

public class AgentStatusRepository : IAgentStatusRepository
{
    private readonly ILogger<AgentStatusRepository> _logger;
    /// <summary>
    /// Guards both dictionaries; every read and write of them takes it, and UpdateAgentInfo raises
    /// events only after leaving it.
    /// </summary>
    private readonly object _lock = new();
    /// <summary>
    /// Per agent, a list of instance records; UpdateAgentInfo keeps at most one record per instance
    /// id by removing the old one before appending the new one.
    /// </summary>
    private readonly Dictionary<AgentId, List<AgentFullStatus>> _agentsStatuses = new();
    /// <summary>
    /// Status set by the host for an agent instance; when present it replaces the Status carried by
    /// every later heartbeat (see UpdateAgentInfo).
    /// </summary>
    private readonly Dictionary<AgentKey, AgentStatus> _agentHostStatuses = new();

    /// <summary>
    /// All four events are raised only from UpdateAgentInfo, only for primary instances, and only
    /// for parts that changed.
    /// </summary>
    public event Action<AgentId, AgentInfoChange>? AgentInfoChangedEvent;

    public event Action<AgentId, AgentStatusChange>? AgentStatusChangedEvent;

    public event Action<AgentId, MonitoredProductsChange>? ProductsStatusChangedEvent;

    public event Action<AgentId, SatelliteId, SatelliteStatusChange>? SatelliteStatusChangedEvent;

    public AgentStatusRepository(
        ILogger<AgentStatusRepository> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Stores the host status, then re-runs UpdateAgentInfo with an empty heartbeat so the override
    /// is applied to the stored record and events fire.
    /// </summary>
    public void UpdateHostAgentStatus(
        AgentId agentId,
        AgentInstanceId instanceId,
        AgentStatus status)
    {
        AgentStatusInfo? existingAgentInfo;

        lock (_lock)
        {
            var key = new AgentKey(agentId, instanceId);

            // An unchanged status returns early, so repeated calls with the same value raise no
            // events.
            if (_agentHostStatuses.TryGetValue(key, out var previousHostStatus) && previousHostStatus == status)
            {
                return;
            }

            _agentHostStatuses[key] = status;

            // Read under the lock but used after it, because UpdateAgentInfo takes the lock
            // itself.
            existingAgentInfo = _agentsStatuses.GetValueOrDefault(agentId)
                ?.FirstOrDefault(x => x.AgentInfo.InstanceId == instanceId)?.AgentInfo;
        }

        // With no stored record yet, only the override is kept; it is applied when the first
        // heartbeat for this instance arrives.
        if (existingAgentInfo is not null)
        {
            // Trigger event about status change
            UpdateAgentInfo(agentId, instanceId, new List<AgentHeartbeatInfo.AbstractStatusInfo>(), false);
        }
    }

    /// <summary>
    /// Merges one heartbeat into the stored record for agentId and instanceId. It computes change
    /// flags and old values under the lock and fires events from them afterwards.
    /// </summary>
    public void UpdateAgentInfo(
        AgentId agentId,
        AgentInstanceId instanceId,
        List<AgentHeartbeatInfo.AbstractStatusInfo> statuses,
        bool removeOldSatellites)
    {
        // Only the first AgentStatusInfo and the first MonitoredProductsInfo in the list are used;
        // further ones are ignored.
        var agentHeartbeatInfo = statuses.OfType<AgentStatusInfo>().FirstOrDefault();
        var productsInfo = statuses.OfType<MonitoredProductsInfo>().FirstOrDefault();
        var oldSatellites = statuses.OfType<AgentHeartbeatInfo.SatelliteRemoved>().ToList();
        var newSatellites = statuses.OfType<SatelliteStatusInfo>().ToList();

        // Without products info in the heartbeat the stored products decide; with no stored record
        // either, the update is treated as coming from a primary agent.
        var isPrimaryAgent = productsInfo?.IsOnPrimaryVbr() ?? true;

        using var operation = _logger.Operation();

        try
        {
            bool isAgentInfoChanged;
            bool areProductsChanged;
            AgentStatusInfo agentOldStatus;
            MonitoredProductsInfo oldProductsInfo;
            AgentFullStatus fullStatus;
            List<(SatelliteStatusInfo OldInfo, SatelliteStatusInfo NewInfo)> changedSatelliteInfos = new();

            lock (_lock)
            {
                var agentsStatuses = _agentsStatuses.GetValueOrDefault(agentId);
                if (agentsStatuses is null)
                {
                    agentsStatuses = new List<AgentFullStatus>();
                    _agentsStatuses[agentId] = agentsStatuses;
                }

                var statusRecord = agentsStatuses.FirstOrDefault(s => s.AgentInfo.InstanceId == instanceId);
                // A heartbeat without products info inherits the primary/secondary role from the
                // stored record.
                if (productsInfo is null && statusRecord?.ProductsInfo is { } storedProductsInfo)
                {
                    isPrimaryAgent = storedProductsInfo.IsOnPrimaryVbr();
                }
                // A first record is compared against Inaccessible. For example, a first heartbeat
                // reporting a non-Inaccessible status raises AgentStatusChangedEvent from
                // Inaccessible.
                agentOldStatus = statusRecord?.AgentInfo ?? new AgentStatusInfo
                {
                    AgentId = agentId,
                    InstanceId = instanceId,
                    Status = AgentStatus.Inaccessible
                };

                // Update agent's info
                agentHeartbeatInfo ??= CloneWithProtobuf(agentOldStatus);

                // The host status wins over the heartbeat's own Status.
                if (_agentHostStatuses.TryGetValue(new AgentKey(agentId, instanceId), out var hostAgentStatus))
                {
                    agentHeartbeatInfo.Status = hostAgentStatus;
                }

                // A new record always counts as changed, even when equal to the default.
                isAgentInfoChanged = statusRecord is null || !agentOldStatus.Equals(agentHeartbeatInfo);
                var agentInfo = isAgentInfoChanged
                    ? agentHeartbeatInfo
                    : agentOldStatus;

                oldProductsInfo = statusRecord?.ProductsInfo
                                      ?? new MonitoredProductsInfo();
                // Products change only when the heartbeat carries them; otherwise the stored
                // products, or an empty info for a new record, are kept.
                areProductsChanged = productsInfo is not null && (statusRecord is null || !oldProductsInfo.Equals(productsInfo));

                var updatedProductsInfo = areProductsChanged && productsInfo is not null
                    ? productsInfo
                    : oldProductsInfo;

                // Update satellites' info
                var satellites = statusRecord?.Satellites ?? new Dictionary<SatelliteId, SatelliteStatusInfo>();
                // When clearing, satellites not in this heartbeat are dropped without raising any
                // event.
                if (removeOldSatellites)
                {
                    satellites.Clear();
                }
                else
                {
                    foreach (var oldSatellite in oldSatellites)
                    {
                        satellites.Remove(oldSatellite.SatelliteId);
                    }
                }

                foreach (var satelliteInfo in newSatellites)
                {
                    // Detect if satellite has changed
                    var isSatelliteChanged = !satellites.TryGetValue(satelliteInfo.SatelliteId, out var oldSatelliteInfo)
                                             || !oldSatelliteInfo.Equals(satelliteInfo)
                                             || removeOldSatellites;

                    //Update satellite info if it differs from the saved one
                    if (isSatelliteChanged)
                    {
                        // For a satellite seen for the first time, the old value is a copy of the
                        // new one marked Inaccessible, so handlers see a transition from
                        // Inaccessible.
                        var oldSatellite = oldSatelliteInfo;

                        // Create a dummy oldSatelliteInfo, so that whatever values are specified in a newer info would be considered as changed
                        if (oldSatellite is null)
                        {
                            oldSatellite = CloneWithProtobuf(satelliteInfo);
                            oldSatellite.Status = SatelliteStatus.Inaccessible;
                        }

                        changedSatelliteInfos.Add((oldSatellite, satelliteInfo));
                        satellites[satelliteInfo.SatelliteId] = satelliteInfo;
                    }
                }

                fullStatus = new AgentFullStatus(agentInfo, updatedProductsInfo, satellites);
                // Removing before adding moves the updated instance to the end of the list, which
                // affects which instance the primary lookup finds first.
                agentsStatuses.RemoveAll(s => s.AgentInfo.InstanceId == instanceId);
                agentsStatuses.Add(fullStatus);
            }

            // The line is logged for secondary instances too; satellites are listed only if
            // changed, and products only if changed.
            _logger.LogInformation(
                new StringBuilder()
                    .Append($"Agent[{agentId}] InstanceId: {instanceId} {(isPrimaryAgent ? "" : " secondary")} from \"{fullStatus.AgentInfo.HostName}\"")
                    .Append("\r\n\t")
                    .Append(fullStatus.AgentInfo.ToLogString(45, 64, 100, agentId))
                    .AppendJoinIfNotEmpty(
                        "\r\n\t",
                        "\r\n\t",
                        changedSatelliteInfos.Select(s => s.NewInfo.ToLogString(45, 69, 100, agentId)))
                    .AppendIf(areProductsChanged, "\r\n\t" + fullStatus.ProductsInfo.ToLogString(45, 69, 100, agentId))
                    .ToString());

            // Secondary instances are stored and logged but raise no events.
            if (isPrimaryAgent)
            {
                if (isAgentInfoChanged)
                {
                    _logger.SuppressException(() =>
                        AgentInfoChangedEvent?.Invoke(agentId, new AgentInfoChange(agentOldStatus, fullStatus.AgentInfo)));
                }

                // Checked apart from isAgentInfoChanged, so a change of status raises both
                // AgentInfoChangedEvent and AgentStatusChangedEvent.
                if (agentOldStatus.Status != fullStatus.AgentInfo.Status)
                {
                    _logger.SuppressException(() =>
                        AgentStatusChangedEvent?.Invoke(agentId, new AgentStatusChange(agentOldStatus.Status, fullStatus.AgentInfo.Status)));
                }

                if (areProductsChanged)
                {
                    _logger.SuppressException(() =>
                        ProductsStatusChangedEvent?.Invoke(agentId, new MonitoredProductsChange(oldProductsInfo, fullStatus.ProductsInfo)));
                }

                // One event per changed satellite, in heartbeat order.
                foreach (var changedSatelliteInfo in changedSatelliteInfos)
                {
                    _logger.SuppressException(() =>
                        SatelliteStatusChangedEvent?.Invoke(agentId, changedSatelliteInfo.NewInfo.SatelliteId,
                            new SatelliteStatusChange(changedSatelliteInfo.OldInfo, changedSatelliteInfo.NewInfo)));
                }
            }
        }
        catch (Exception ex)
        {
            // Records the failure on the operation and rethrows unchanged.
            operation.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Marks a known instance and all its stored satellites Inaccessible by sending clones through
    /// UpdateAgentInfo. No products info is sent, so products and role stay as stored. An unknown
    /// agent or instance returns with no change.
    /// </summary>
    public void InvalidateAgentConnectionStatus(AgentId agentId, AgentInstanceId agentInstanceId)
    {
        using var operation = _logger.Operation($"Agent[{agentId}]");

        try
        {
            AgentStatusInfo? agentStatusInfoClone;
            var agentNewStatusInfo = new List<AgentHeartbeatInfo.AbstractStatusInfo>();

            lock (_lock)
            {
                var agentsStatuses = _agentsStatuses.GetValueOrDefault(agentId);
                var agentStatus = agentsStatuses?.FirstOrDefault(x => x.AgentInfo.InstanceId == agentInstanceId);
                if (agentStatus is null)
                {
                    return;
                }

                // Clones are edited so the stored objects keep their old Status for comparison.
                agentStatusInfoClone = CloneWithProtobuf(agentStatus.AgentInfo);
                agentStatusInfoClone.Status = AgentStatus.Inaccessible;
                agentNewStatusInfo.Add(agentStatusInfoClone);

                foreach (var satellite in agentStatus.Satellites ?? new Dictionary<SatelliteId, SatelliteStatusInfo>())
                {
                    var clone = CloneWithProtobuf(satellite.Value);
                    clone.Status = SatelliteStatus.Inaccessible;
                    agentNewStatusInfo.Add(clone);
                }
            }

            UpdateAgentInfo(agentId, agentInstanceId, agentNewStatusInfo, false);
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Builds a new list under the lock; the records in it are the stored objects themselves.
    /// </summary>
    public ICollection<AgentFullStatus> GetAllPrimaryAgentsInfo()
    {
        using var operation = _logger.Operation(logLevel: LogLevel.Trace);

        try
        {
            lock (_lock)
            {
                var allPrimaryAgentsStatuses = _agentsStatuses
                    .SelectMany(s => s.Value)
                    .Where(s => s.ProductsInfo.IsOnPrimaryVbr())
                    .ToList();

                operation.SetSuccessResult($"Agents: {allPrimaryAgentsStatuses.Count}");

                return allPrimaryAgentsStatuses;
            }
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Takes the lock, which is re-entrant, so GetSatelliteStatus can call it while holding the lock.
    /// </summary>
    public bool TryGetPrimaryAgentStatus(
        AgentId agentId,
        [NotNullWhen(true)] out AgentFullStatus? primaryAgentStatus)
    {
        primaryAgentStatus = null;

        lock (_lock)
        {
            if (!_agentsStatuses.TryGetValue(agentId, out var agentStatuses))
            {
                return false;
            }

            // Delegates to the static overload below, which does the actual search, here on the
            // list found for agentId.
            return TryGetPrimaryAgentStatus(agentStatuses, out primaryAgentStatus);
        }
    }

    /// <summary>
    /// Snapshots the lists, then filters outside the lock. It returns new objects holding only
    /// agent id, instance id and status, for primary instances whose VBR DbInstanceId matches.
    /// </summary>
    public ICollection<AgentStatusInfo> GetPrimaryAgentStatus(Guid vbrDbInstanceId)
    {
        using var operation = _logger.Operation($"VbrDbInstanceId[{vbrDbInstanceId}]", logLevel: LogLevel.Trace);

        try
        {
            List<AgentFullStatus>[] cache;
            lock (_lock)
            {
                // The inner lists are copied under the lock and enumerated after it is released.
                cache = _agentsStatuses.Values.Select(l => l.ToList()).ToArray();
            }

            return cache
                .SelectMany(s => s)
                .Where(s => s.ProductsInfo.IsOnPrimaryVbr()
                            && s.ProductsInfo.Vbr.DbInstanceId == vbrDbInstanceId)
                .Select(a => new AgentStatusInfo
                {
                    AgentId = a.AgentInfo.AgentId,
                    InstanceId = a.AgentInfo.InstanceId,
                    Status = a.AgentInfo.Status
                })
                .ToArray();
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// The stored info of one instance, or of the agent's primary instance when no instance is given; null when
    /// the host has no info for it.
    /// </summary>
    public AgentStatusInfo? GetAgentStatus(AgentId agentId, AgentInstanceId? agentInstanceId)
    {
        lock (_lock)
        {
            if (agentInstanceId is null)
            {
                return TryGetPrimaryAgentStatus(agentId, out var primaryAgentStatus) ? primaryAgentStatus.AgentInfo : null;
            }

            // An explicit instance id is looked up whatever its role, primary or secondary.
            return _agentsStatuses.GetValueOrDefault(agentId)
                ?.FirstOrDefault(s => s.AgentInfo.InstanceId == agentInstanceId.Value)?.AgentInfo;
        }
    }

    /// <summary>
    /// Returns the primary instance's satellite info, or a new Inaccessible placeholder when there
    /// is no primary instance or it lacks the satellite.
    /// </summary>
    public SatelliteStatusInfo GetSatelliteStatus(AgentId agentId, SatelliteId satelliteId)
    {
        using var operation = _logger.Operation($"Agent[{agentId}], Satellite[{satelliteId}]", logLevel: LogLevel.Trace);

        try
        {
            lock (_lock)
            {
                if (this.TryGetPrimaryAgentStatus(agentId, out var primaryAgentStatus)
                    && primaryAgentStatus.Satellites.TryGetValue(satelliteId, out var info))
                {
                    operation.SetSuccessResult($"{info}");
                    return info;
                }

                return new SatelliteStatusInfo { SatelliteId = satelliteId, Status = SatelliteStatus.Inaccessible };
            }
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Drops the instance record and its host status without raising events; the agent's list stays
    /// in the dictionary even when it becomes empty.
    /// </summary>
    public void RemoveAgent(AgentId agentId, AgentInstanceId agentInstanceId)
    {
        using var operation = _logger.Operation($"Agent[{agentId}], InstanceId[{agentInstanceId}]");

        try
        {
            lock (_lock)
            {
                if (_agentsStatuses.TryGetValue(agentId, out var agents))
                {
                    agents.RemoveAll(x => x.AgentInfo.InstanceId == agentInstanceId);
                }

                _agentHostStatuses.Remove(new AgentKey(agentId, agentInstanceId));
            }
        }
        catch (Exception ex)
        {
            operation.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// Deep copy by a protobuf round trip through memory; T must be serializable by protobuf-net.
    /// </summary>
    private static T CloneWithProtobuf<T>(T src)
    {
        using var memStream = new MemoryStream();

        Serializer.Serialize(memStream, src);
        memStream.Position = 0;
        return Serializer.Deserialize<T>(memStream);
    }

    /// <summary>
    /// Record struct gives value equality, so a new key with the same ids finds the stored entry.
    /// </summary>
    private record struct AgentKey(AgentId AgentId, AgentInstanceId InstanceId);

    /// <summary>
    /// Picks the first record whose products are on a primary VBR. Since updates move records to
    /// the end, when two instances qualify the one updated less recently wins.
    /// </summary>
    private static bool TryGetPrimaryAgentStatus(
        ICollection<AgentFullStatus> agentStatuses,
        [NotNullWhen(true)] out AgentFullStatus? primaryAgentStatus)
    {
        primaryAgentStatus = agentStatuses.FirstOrDefault(s => s.ProductsInfo.IsOnPrimaryVbr());

        return primaryAgentStatus != null;
    }
}
