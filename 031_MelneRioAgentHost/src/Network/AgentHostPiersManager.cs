/*
 * Declares pier and agent connect and disconnect events for host notifications, and keeps each
 * pier's connection status in a thread-safe map keyed by pier id.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;

namespace MelneRio.Agent.Host.Network;


public partial class AgentHostPiersManager : IAgentHostNotifications
{
    /// <summary>
    /// The process id is nullable, so subscribers must handle pier connections that report none.
    /// </summary>
    public event Action<AgentId, NetworkPierId, ProcessId?>? OnPierConnected;
    public event Action<AgentId, NetworkPierId>? OnPierDisconnected;

    public event Action<AgentId>? OnAgentConnected;
    public event Action<AgentId>? OnAgentDisconnected;

    private ILogger<AgentHostPiersManager> _logger;

    private readonly ConcurrentDictionary<NetworkPierId, NetworkPierConnectionStatus> _connections = new();

    public AgentHostPiersManager(ILogger<AgentHostPiersManager> logger)
    {
        _logger = logger;
    }
}
