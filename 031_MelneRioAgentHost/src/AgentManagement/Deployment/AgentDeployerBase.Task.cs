using System;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

internal abstract partial class AgentDeployerBase
{
    /// <summary>
    /// A new task and activity id for each start; the activity is built by the deployer for both.
    /// </summary>
    private StartAgentTaskDto PrepareDeploymentTask()
    {
        var agentTaskId = Guid.NewGuid();
        var activityId = Guid.NewGuid();

        return new StartAgentTaskDto(
            agentTaskId,
            _agentId.Value,
            _instanceId.Value,
            _hostName,
            activityId,
            _taskType,
            PrepareActivity(activityId, agentTaskId));
    }
}
