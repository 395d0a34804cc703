/*
 * Decorates another task status manager for the server side. Every call is forwarded to the
 * wrapped manager. A failure is also passed on to the remote agent when the failed task was
 * installing or updating that agent. FailTask reads the task back from the repository to decide
 * which agent to notify, so the task must exist there.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Host.AgentManagement;

public class AgentTaskStatusManagerForServer : IAgentTaskStatusManager
{
    private readonly IAgentTaskStatusManager _taskStatusManager;
    private readonly IRemoteAgentManager _remoteAgentsManager;
    private readonly IAgentTasksRepository _tasksRepository;

    private ILogger _logger;


    public AgentTaskStatusManagerForServer(
        IAgentTaskStatusManager taskStatusManager,
        IRemoteAgentManager agentsManager,
        IAgentTasksRepository tasksRepository,
        ILogger<AgentTaskStatusManagerForServer> logger)
    {
        _tasksRepository = tasksRepository;
        _taskStatusManager = taskStatusManager;
        _remoteAgentsManager = agentsManager;
        _logger = logger;
    }
        

    public void CompleteTask(Guid agentTaskId)
    {
        _taskStatusManager.CompleteTask(agentTaskId);
    }

    public void FailTask(Guid agentTaskId, string exception, bool rebootRequired)
    {
        // The inner status is recorded before the lookup, so the task stays failed even if the
        // repository or agent lookup below throws.
        _taskStatusManager.FailTask(agentTaskId, exception, rebootRequired);
        var agentTask = _tasksRepository.Get(agentTaskId);
        // Tasks of any other type get only the status change, and no agent is notified.
        if (agentTask.Type == EAgentTaskType.Deploy)
        {
            var agent = _remoteAgentsManager.GetAgent(new AgentId(agentTask.AgentId), new AgentInstanceId(agentTask.AgentInstanceId));
            agent.InstallFailed();
        }
        else if (agentTask.Type == EAgentTaskType.Update)
        {
            var agent = _remoteAgentsManager.GetAgent(new AgentId(agentTask.AgentId), new AgentInstanceId(agentTask.AgentInstanceId));
            agent.UpdateFailed();
        }
    }

    public void SetRebootRequired(Guid agentTaskId, bool rebootRequired)
    {
        _taskStatusManager.SetRebootRequired(agentTaskId, rebootRequired);
    }
        
}
