/*
 * Immutable snapshot of an agent's state, set once through the constructor; InstanceId and
 * UpdateTime may be null.
 */
using System;

namespace MelneRio.Agent.Interface.Models;

public class AgentStateInfo
{
    public AgentStateInfo(AgentId agentId, AgentInstanceId? instanceId, AgentState state, DateTime? updateTime)
    {
        AgentId = agentId;
        InstanceId = instanceId;
        UpdateTime = updateTime;
        State = state;
    }
    public AgentId AgentId { get; }
    public AgentInstanceId? InstanceId { get; }
    
    public AgentState State { get; }
    public DateTime? UpdateTime { get; }
}
