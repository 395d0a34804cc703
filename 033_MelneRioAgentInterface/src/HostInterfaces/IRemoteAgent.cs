/*
 * Describes the host's view of one remote agent: identity and status properties, plus methods that
 * move it through connect, disconnect, install, update, uninstall and reconnect transitions.
 * RemoteAgentStatusChanged carries the new and previous status together.
 */
namespace MelneRio.Agent.Interface.HostInterfaces;


using Enums;

using Models;

public interface IRemoteAgent
{
    record RemoteAgentStatusChanged(IRemoteAgent Agent, AgentStatus NewStatus, AgentStatus PrevStatus);

    AgentInstanceId InstanceId { get; }

    AgentId AgentId { get; }

    string HostName { get; }

    AgentStatus Status { get; }

    AgentDefinition? AgentDefinition { get; }

    void OnConnect(AgentStatusInfo? agentStatus = null);

    void OnDisconnect();

    void OnConnectFailedOnNotAuthorized();

    void OnRestart();

    void StartInstall();

    void StartUninstall();

    void StartUpdate();

    void InstallFailed();

    void UpdateFailed();

    AgentStatusInfo GetAgentStatusInfo();

    void StartReconnect();

    void ChangeAgentWorkMode(AgentWorkMode agentWorkMode);
}
