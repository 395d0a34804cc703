/*
 * Declares a client with start and stop, typed remote contract lookup by peer id or by agent and
 * satellite type, and connection events.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network;

public interface ISatelliteToAgentClient
{
    /// <summary>
    /// The contract-publishing callback and the token are optional, and the callback defaults to
    /// null.
    /// </summary>
    Task StartAsync(SatelliteToAgentClientConfig config, Action<ChannelHostBase> publishContractsFunc = null, CancellationToken cancel = default);

    Task StopAsync(CancellationToken cancel);

    T GetRemoteContract<T>(NetworkPierId pierId) where T : class;

    T GetRemoteContract<T>(AgentId agentId, SatelliteType satelliteType) where T : class;

    Task<T> GetRemoteContractAsync<T>(NetworkPierId pierId, CancellationToken cancel) where T : class;

    event EventHandler Connected;

    event EventHandler Disconnected;
}
