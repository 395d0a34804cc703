/*
 * Declares asynchronous storage of agent state keyed by agent id, with an optional instance id for
 * reads and removal.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentsStateRepository
{
    Task UpdateAsync(AgentStateInfo agentState, CancellationToken cancellationToken);

    Task<AgentStateInfo> GetAsync(AgentId agentId, AgentInstanceId? instanceId, CancellationToken cancellationToken);

    Task Remove(AgentId agentId, AgentInstanceId? instanceId, CancellationToken cancellationToken);
}
