using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Network;

/// <summary>
/// Network client that publishes local contracts and resolves remote ones by peer id or by agent.
/// </summary>
public interface IOneAgentVcfClient
{
    /// <summary>
    /// Start network communications.
    /// </summary>
    /// <param name="publishContractsFunc">Function to register contracts on the communication channel and provide access as remote contracts to other components in the network.</param>
    Task StartAsync(OneAgentVcfClientConfig config, Action<ChannelHostBase> publishContractsFunc = null, CancellationToken cancel = default);

    /// <summary>
    /// Stop network communications.
    /// </summary>
    Task StopAsync(CancellationToken cancel);

    /// <summary>
    /// Returns true if running.
    /// </summary>
    bool IsRunning();

    /// <summary>
    /// Returns an instance of Remote Contract Publication object for `T` contract.
    /// </summary>
    /// <param name="pierId">This input parameter allows the host to obtain an instance of the contract hosted for the local agent topic, hosted in the `cyleno-spp` network.</param>
    /// <typeparam name="T">Contract type to obtain an instance given AgentId for.</typeparam>
    /// <returns>Contract instance.</returns>
    T GetRemoteContract<T>(NetworkPierId pierId) where T : class;

    /// <summary>
    /// Returns an instance of remote contract publication object for `T` contract.
    /// </summary>
    /// <param name="agentId">This input parameter allows the host to obtain an instance of the contract hosted for the remote topic for the agent, hosted in the `cyleno-spp` network. Note that an agent must be deployed for the remote contract to be available.</param>
    /// <typeparam name="T">Contract type to obtain an instance given AgentId for.</typeparam>
    /// <returns>Contract instance.</returns>
    T GetRemoteContract<T>(AgentId agentId)
        where T : class;
    
    /// <summary>
    /// Like the AgentId overload, but it also chooses which satellite type hosts the contract.
    /// </summary>
    T GetRemoteContract<T>(AgentId agentId, SatelliteType satelliteType)
        where T : class;
}
