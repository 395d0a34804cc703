/*
 * Starts agent tasks and answers queries about them, keeping task records in
 * IAgentTasksRepository. Each started task also gets one deployment session through
 * IDeploymentSessionManager. The AgentTaskRunning overloads look only at the latest task of a
 * type, found by agent id or by host name. They treat that task as running while its status is not
 * finished.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Deployment.Management.TaskManagement;

internal class AgentTaskManager : IAgentTaskManager
{
    private readonly IAgentTasksRepository _agentTasksRepository;
    private readonly IDeploymentSessionManager _sessionManager;
    private readonly ILogger<AgentTaskManager> _logger;

    public AgentTaskManager(IAgentTasksRepository agentTasksRepository, IDeploymentSessionManager sessionManager, ILogger<AgentTaskManager> logger)
    {
        _agentTasksRepository = agentTasksRepository;
        _sessionManager = sessionManager;
        _logger = logger;
    }

    public AgentTaskDto StartTask(StartAgentTaskDto startAgentTaskSpec)
    {
        _logger.LogInformation("Starting {TaskType} task for the agent {AgentId} InstanceId {InstanceId} (Activity ID {ActivityId}, task ID {TaskId}, host: {Host})",
            startAgentTaskSpec.Type,
            startAgentTaskSpec.AgentId,
            startAgentTaskSpec.AgentInstanceId,
            startAgentTaskSpec.ActivityId,
            startAgentTaskSpec.AgentTaskId,
            startAgentTaskSpec.HostName);

        // The task record is stored before the session is created because CreateSession takes the
        // TaskId from the returned AgentTaskDto; the session that CreateSession returns is not
        // kept.
        var agentTask = _agentTasksRepository.Add(
            startAgentTaskSpec.AgentTaskId,
            startAgentTaskSpec.AgentId,
            startAgentTaskSpec.AgentInstanceId,
            startAgentTaskSpec.HostName,
            startAgentTaskSpec.ActivityId,
            startAgentTaskSpec.Type);

        _sessionManager.CreateSession(agentTask);

        return agentTask;
    }

    public AgentTaskDto GetTask(Guid agentTaskId)
    {
        return _agentTasksRepository.Get(agentTaskId);
    }

    public AgentTaskDto? FindTaskByActivityId(Guid activityId)
    {
        return _agentTasksRepository.FindByActivityId(activityId);
    }

    public IEnumerable<AgentTaskDto> ListTasks()
    {
        return _agentTasksRepository.List();
    }

    public IEnumerable<AgentTaskDto> ListLatestTasks(EAgentTaskType type)
    {
        return _agentTasksRepository.ListLatest(type);
    }

    public AgentTaskDto? FindLatest(AgentId agentId, EAgentTaskType taskType)
    {
        // Passes the agent id with the host name left null; FindLatestByHostName does the reverse,
        // so each lookup supplies only one of the two keys.
        return _agentTasksRepository.FindLatest(agentId.Value, null, taskType);
    }

    public AgentTaskDto? FindLatestByHostName(string agentHostName, EAgentTaskType taskType)
    {
        return _agentTasksRepository.FindLatest(null, agentHostName, taskType);
    }

    /// <summary>
    /// Only the newest task counts: if an older task of this type is still unfinished but a newer
    /// one has finished, this returns false. When it returns true, taskId holds the running task's
    /// id, and NotNullWhen(true) lets callers use it without a null check.
    /// </summary>
    public bool AgentTaskRunning(AgentId agentId, EAgentTaskType taskType, [NotNullWhen(true)] out Guid? taskId)
    {
        var latestTask = FindLatest(agentId, taskType);
        taskId = AgentTaskRunning(latestTask) ? latestTask?.TaskId : null;
        return taskId != null;
    }

    public bool AgentTaskRunning(string agentHost, EAgentTaskType taskType, [NotNullWhen(true)] out Guid? taskId)
    {
        var latestTask = FindLatestByHostName(agentHost, taskType);
        taskId = AgentTaskRunning(latestTask) ? latestTask?.TaskId : null;
        return taskId != null;
    }

    /// <summary>
    /// A null task, meaning none was found, counts as not running.
    /// </summary>
    private bool AgentTaskRunning(AgentTaskDto? agentTask)
    {
        return agentTask is not null && !agentTask.Status.IsFinished();
    }
}
