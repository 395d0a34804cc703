/*
 * Declares package upgrades for all agents or one agent, optionally narrowed to a satellite type,
 * plus start and stop.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.AgentManagement;

public interface IAgentPackagesDistributor
{
    void StartUpgradePackageOnAllAgents(SatelliteType? satelliteType);

    void StartUpgradePackageOnAgent(AgentId agentId, SatelliteType? satelliteType);

    Task StartAsync(CancellationToken cancel);

    Task StopAsync(CancellationToken cancel);
}
