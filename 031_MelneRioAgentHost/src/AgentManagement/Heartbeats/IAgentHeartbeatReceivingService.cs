/*
 * Declares how agent heartbeats are received: an update returns a response, disconnection can be
 * reported explicitly, and subscribers learn when an instance's alive status changes.
 */
using MelneRio.Agent.Interface.Models;
using static MelneRio.Agent.Interface.Models.AgentHeartbeatInfo;

namespace MelneRio.Agent.Host.AgentManagement.Heartbeats;

public interface IAgentHeartbeatReceivingService
{
    MelneRio.Agent.Interface.Models.AgentHeartbeatInfo.AgentHeartbeatResponse UpdateAgentHeartbeat(MelneRio.Agent.Interface.Models.AgentHeartbeatInfo heartbeatInfo);

    void SetAgentDisconnected(AgentId agentId, AgentInstanceId instanceId);

    event Action<AgentId, AgentInstanceId, AliveStatusEnum> AgentOwnStatusChangedEvent;
    public enum AliveStatusEnum
    {
        Inaccessible = 0,
        Connected = 1
    }
}
