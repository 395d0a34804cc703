/*
 * Declares asynchronous, cancellable lookups of a network peer identifier for the agent or for a
 * given satellite type.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core.Interfaces;

public interface INetworkPeerIdProvider
{
    Task<NetworkPierId> GetAgentPeerIdAsync(CancellationToken cancellationToken);

    Task<NetworkPierId> GetSatellitePeerIdAsync(SatelliteType satelliteType, CancellationToken cancellationToken);
}
