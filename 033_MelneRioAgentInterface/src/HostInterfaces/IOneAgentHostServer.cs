/*
 * Defines the host-side server that exchanges with agents. It is started and stopped
 * asynchronously, raises events when a client connects, disconnects or fails its handshake, and
 * returns typed remote contracts addressed by NetworkPierId in blocking and asynchronous forms.
 */
namespace MelneRio.Agent.Interface.HostInterfaces;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Models;
using Cyleno.SPP.Communication; using System.Threading;

/// <summary>
///     For host components only.
///     Allows to exchange with agents.
/// </summary>
public interface IOneAgentHostServer
{
    event Action<ChannelEndPoint> OnClientConnected;

    event Action<ChannelEndPoint> OnClientDisconnected;

    event Action<HandHandshakeErrorArgs> OnHandHandshakeError;

    bool IsRunning { get; }

    Task StartAsync(CancellationToken cancel = default);

    Task StopAsync(CancellationToken cancel = default);

    Task<T> GetRemoteContractAsync<T>(NetworkPierId pierId, CancellationToken cancel) where T : class;

    T GetRemoteContract<T>(NetworkPierId pierId) where T : class;

    /// <summary>
    /// Bundles what is known about a failed handshake; InstanceId is nullable and may be absent.
    /// </summary>
    public record HandHandshakeErrorArgs(
        AgentId AgentId,
        AgentInstanceId? InstanceId,
        IReadOnlyDictionary<string, string> Tags,
        string RemoteEndpoint,
        Exception Error);
}
