/*
 * Records the end of agent tasks by writing the final status to IAgentTasksRepository and then
 * ending the task's newest deployment session through IDeploymentSessionManager. The task record
 * is updated first. If no session is found, or ending it throws, the status change stays written
 * and the exception reaches the caller. The reboot flag can also be set on its own.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.TaskManagement;

public class AgentTaskStatusManager : IAgentTaskStatusManager
{
    private readonly IAgentTasksRepository _agentTasksRepository;
    private readonly IDeploymentSessionManager _sessionManager;
    private readonly ILogger<AgentTaskStatusManager> _logger;

    public AgentTaskStatusManager(
        IAgentTasksRepository agentTasksRepository,
        IDeploymentSessionManager sessionManager,
        ILogger<AgentTaskStatusManager> logger)
    {
        _agentTasksRepository = agentTasksRepository;
        _sessionManager = sessionManager;
        _logger = logger;
    }

    public void CompleteTask(Guid agentTaskId)
    {
        _logger.LogInformation("The agent task {AgentTaskId} completed", agentTaskId);
        // Success stores no error text and sets the reboot flag to false.
        _agentTasksRepository.SetStatus(agentTaskId, EAgentTaskStatus.Success, null, false);
        var taskSession = GetTaskSession(agentTaskId);
        _sessionManager.CompleteSession(taskSession.SessionId);
    }

    public void FailTask(Guid agentTaskId, string exception, bool rebootRequired)
    {
        _logger.LogError("The agent task {AgentTaskId} failed. {Exception}", agentTaskId, exception);
        // The failure text goes to the repository together with the caller's reboot flag.
        _agentTasksRepository.SetStatus(agentTaskId, EAgentTaskStatus.Failed, exception, rebootRequired);
        var taskSession = GetTaskSession(agentTaskId);
        _sessionManager.FailSession(taskSession.SessionId);
    }

    public void SetRebootRequired(Guid agentTaskId, bool rebootRequired)
    {
        _logger.LogInformation("Reboot required for the agent task {AgentTaskId}", agentTaskId);
        _agentTasksRepository.SetRebootRequired(agentTaskId, rebootRequired);
    }

    private DeploymentSessionDto GetTaskSession(Guid taskId)
    {
        // Uses the session with the latest StartTime for this task; if none exists, it throws with
        // the task id in the message.
        return _sessionManager.FindLatestSession(taskId) ??
               throw new Exception($"Failed to install or update the Cyleno Analytics service. Cannot find the deployment session task: {taskId}.");
    }
}
