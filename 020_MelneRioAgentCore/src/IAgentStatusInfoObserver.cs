/*
 * Callback that receives the new AgentStatusInfo when agent status changes.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core;

public interface IAgentStatusInfoObserver
{
    void OnAgentStatusInfoChanged(AgentStatusInfo agentStatusInfo);
}
