/*
 * Declares the host's management of remote agents, addressed by AgentId and, for a single
 * instance, by AgentInstanceId. Registration takes registration info and a channel endpoint and
 * yields a response. Other members fetch agents or status info, start an uninstall, unregister,
 * hold or resume agents, and mark connection state. Four events pass registration info, status
 * changes and removed agents to subscribers.
 */
using System;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IRemoteAgentManager
{
    event Action<AgentConnectionRegistrationInfo> AgentBeforeRegisteredEvent;
    event Action<AgentConnectionRegistrationInfo> AgentRegisteredEvent;
    event Action<IRemoteAgent.RemoteAgentStatusChanged> AgentStatusChangedEvent;
    event Action<IRemoteAgent> AgentRemovedEvent;

    AgentStatusInfo FindAgentInfo(AgentInstanceId agentInstanceId);

    Task<AgentRegistrationResponse> RegisterAgentAsync(AgentConnectionRegistrationInfo registrationInfo,
        ChannelEndPoint endPoint,
        System.Threading.CancellationToken cancellationToken);

    IRemoteAgent GetAgent(AgentId agentId, AgentInstanceId agentInstanceId);
    System.Collections.Generic.ICollection<IRemoteAgent> GetAgents(AgentId agentId);
    System.Collections.Generic.ICollection<IRemoteAgent> GetAgents();

    Task StartAgentUninstallAsync(AgentId agentId, AgentInstanceId instanceId,
        System.Threading.CancellationToken cancellationToken);

    /// <summary>
    /// One overload unregisters a single instance, and the other takes only the AgentId.
    /// </summary>
    Task UnregisterAgentAsync(AgentId agentId, AgentInstanceId instanceId,
        System.Threading.CancellationToken cancellationToken);

    Task UnregisterAgentAsync(AgentId agentId, System.Threading.CancellationToken cancellationToken);
    Task PutAgentOnHoldAsync(AgentId agentId, System.Threading.CancellationToken cancellationToken);
    Task ResumeAgentAsync(AgentId agentId, System.Threading.CancellationToken cancelToken);

    /// <summary>
    /// These three setters are synchronous and return nothing, unlike the Task-returning members,
    /// so callers have no result to await.
    /// </summary>
    void SetAgentConnectedSafe(AgentId agentId, AgentInstanceId instanceId);

    void SetAgentDisconnectedSafe(AgentId agentId, AgentInstanceId instanceId);

    void SetAgentHandshakeErrorSafe(AgentId agentId, AgentInstanceId instanceId);
}
