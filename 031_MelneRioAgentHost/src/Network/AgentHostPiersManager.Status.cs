using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Network;

public partial class AgentHostPiersManager
{
    /// <summary>
    /// Records the pier's reported status; a change raises the pier's event, and for the agent's own pier (no
    /// satellite) also the agent's event. A repeated status raises nothing.
    /// </summary>
    public void SetPierConnectionStatus(NetworkPierConnectionStatus status)
    {
        var previous = _connections.TryGetValue(status.NetworkPierId, out var known) ? known.Status : (NetworkPierConnectionStatus.StatusEnum?)null;
        _connections[status.NetworkPierId] = status;
        if (previous == status.Status)
        {
            return;
        }

        _logger.LogInformation("Pier {PierId} of Agent[{AgentId}] {Status}", status.NetworkPierId, status.AgentId, status.Status);
        if (status.Status == NetworkPierConnectionStatus.StatusEnum.Connected)
        {
            OnPierConnected?.Invoke(status.AgentId, status.NetworkPierId, status.ProcessId);
            if (status.SatelliteId is null)
                OnAgentConnected?.Invoke(status.AgentId);
        }
        else if (previous is not null)
        {
            OnPierDisconnected?.Invoke(status.AgentId, status.NetworkPierId);
            if (status.SatelliteId is null)
                OnAgentDisconnected?.Invoke(status.AgentId);
        }
    }
}
