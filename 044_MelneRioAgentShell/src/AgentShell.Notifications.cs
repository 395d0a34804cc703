using System;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Shell;

public partial class AgentShell
{
    /// <summary>
    /// Passes a connected pier on to the shell's subscribers. A data collection satellite that connects from
    /// another process than before has been restarted, which the caller is told.
    /// </summary>
    private void AgentHostNotificationsOnPierConnected(AgentId agentId, NetworkPierId pierId, ProcessId? processId)
    {
        OnAgentPierConnected?.Invoke(agentId, pierId, processId);

        if (processId is null || !pierId.Equals(new NetworkPierId(agentId, DataCollectionPackage.SatelliteType)))
        {
            return;
        }

        bool restarted;
        lock (_collectionSatelliteProcessIds)
        {
            restarted = _collectionSatelliteProcessIds.TryGetValue(agentId, out var previous) && previous != processId.Value;
            _collectionSatelliteProcessIds[agentId] = processId.Value;
        }

        if (restarted)
        {
            _logger.Information("Data collection satellite of agent {AgentId} restarted", agentId);
            OnCollectionSatelliteRestarted?.Invoke(agentId.Value);
        }
    }
}
