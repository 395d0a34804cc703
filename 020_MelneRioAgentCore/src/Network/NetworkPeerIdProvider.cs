/*
 * Builds network peer ids from an agent id supplied by each subclass. The agent peer id wraps that
 * id alone, and a satellite peer id adds the satellite type.
 */
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core.Network;

public abstract class NetworkPeerIdProvider : INetworkPeerIdProvider
{
    public async Task<NetworkPierId> GetAgentPeerIdAsync(CancellationToken cancellationToken)
    {
        var agentId = await GetAgentId(cancellationToken);        
        return new NetworkPierId(agentId);
    }

    public virtual async Task<NetworkPierId> GetSatellitePeerIdAsync(SatelliteType satelliteType, CancellationToken cancellationToken)
    {
        var agentId = await GetAgentId(cancellationToken);
        return new NetworkPierId(agentId, satelliteType);
    }

    /// <summary>
    /// Called once per peer id request, so a subclass can choose the id afresh each time.
    /// </summary>
    protected abstract Task<AgentId> GetAgentId(CancellationToken cancellationToken);
}
