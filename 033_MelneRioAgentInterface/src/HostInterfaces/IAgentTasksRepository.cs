using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentTasksRepository
{
    IEnumerable<AgentTaskDto> List();

    IEnumerable<AgentTaskDto> ListLatest(EAgentTaskType type);

    /// <summary>
    /// The caller supplies the task id, so ids are chosen before storage.
    /// </summary>
    AgentTaskDto Add(
        Guid agentTaskId,
        Guid agentId,
        Guid agentInstanceId,
        string hostName,
        Guid activityId,
        EAgentTaskType taskType);

    /// <summary>
    /// Get and Find both take a task id; the two names suggest different handling of a missing
    /// task, which a caller should check in the implementation.
    /// </summary>
    AgentTaskDto Get(Guid agentTaskId);

    AgentTaskDto Find(Guid agentTaskId);

    /// <summary>
    /// Finds latest agent task of given type among tasks that were started on specific agent or on an agent at specific host.
    /// </summary>
    AgentTaskDto FindLatest(Guid? agentId, string agentHostName, EAgentTaskType taskType);

    AgentTaskDto FindByActivityId(Guid activityId);

    /// <summary>
    /// error and rebootRequired default to null and false when not given.
    /// </summary>
    void SetStatus(Guid agentTaskId, EAgentTaskStatus status, string error = null, bool rebootRequired = false);

    void SetRebootRequired(Guid agentTaskId, bool rebootRequired);
}
