/*
 * Declares a store of agent, product and satellite status. Updates come from heartbeat status
 * lists or from host-side agent status, and queries cover single instances or primary agents. Four
 * events report agent info, agent status, product and satellite changes.
 */
using System.Diagnostics.CodeAnalysis;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.ProductInfo;
using MelneRio.Enums;

namespace MelneRio.Agent.Host.AgentManagement;

public interface IAgentStatusRepository
{
    event Action<AgentId, AgentInfoChange> AgentInfoChangedEvent;
    event Action<AgentId, AgentStatusChange> AgentStatusChangedEvent;
    event Action<AgentId, MonitoredProductsChange> ProductsStatusChangedEvent;
    event Action<AgentId, SatelliteId, SatelliteStatusChange> SatelliteStatusChangedEvent;

    void UpdateAgentInfo(AgentId agentId, AgentInstanceId instanceId, List<AgentHeartbeatInfo.AbstractStatusInfo> statuses, bool resetOldStatuses);
    void UpdateHostAgentStatus(AgentId agentId, AgentInstanceId instanceId, AgentStatus status);

    /// <summary>
    /// The instance id may be omitted, in which case it defaults to null.
    /// </summary>
    AgentStatusInfo? GetAgentStatus(AgentId agentId, AgentInstanceId? agentInstanceId = null);
    ICollection<AgentFullStatus> GetAllPrimaryAgentsInfo();
    /// <summary>
    /// NotNullWhen(true) tells callers that the out value is non-null whenever the method returns
    /// true.
    /// </summary>
    bool TryGetPrimaryAgentStatus(AgentId agentId, [NotNullWhen(true)] out AgentFullStatus? primaryAgentStatus);

    ICollection<AgentStatusInfo> GetPrimaryAgentStatus(Guid vbrDbInstanceId);

    SatelliteStatusInfo GetSatelliteStatus(AgentId agentId, SatelliteId satelliteId);

    void InvalidateAgentConnectionStatus(AgentId agentId, AgentInstanceId agentInstanceId);

    void RemoveAgent(AgentId agentId, AgentInstanceId agentInstanceId);
}
