/*
 * Declares four events raised on agent and pier connection changes. The pier-connected event also
 * carries a nullable process id.
 */
using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces
{
    public interface IAgentHostNotifications
    {
        event Action<AgentId, NetworkPierId, ProcessId?> OnPierConnected;

        event Action<AgentId, NetworkPierId> OnPierDisconnected;

        event Action<AgentId> OnAgentConnected;

        event Action<AgentId> OnAgentDisconnected;
    }
}
