/*
 * Contract for the agent's network link. It covers start and stop, Connected state, registration
 * and disconnect events carrying the ChannelEndPoint, typed remote contract lookup by
 * NetworkPierId or on the host, and a reconnect trigger.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core;

public interface IAgentNetworkConnection
{
    event Action<ChannelEndPoint> OnRegistered;
    event Action<ChannelEndPoint, Exception> OnDisconnected;

    bool Connected { get; }

    Task StartAsync(CancellationToken cancel);
    Task StopAsync(CancellationToken cancel);

    Task<T> GetRemoteContractAsync<T>(NetworkPierId pierId, CancellationToken cancel) where T : class;
    Task<T> GetRemoteHostContractAsync<T>(CancellationToken cancel) where T : class;
    T GetRemoteHostContract<T>() where T : class;

    void StartReconnect();
}
