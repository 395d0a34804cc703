/*
 * Declares a callback that receives the agent's new work mode value.
 */
using MelneRio.Enums;

namespace MelneRio.Agent.Core.Interfaces;

public interface IAgentWorkModeObserver
{
    void OnAgentWorkModeChanged(AgentWorkMode agentWorkMode);
}
