/*
 * Declares host-side task handling: starting a task from a spec, reading tasks, finding the latest
 * task of a type for an agent or a host name, finding a task by activity id, and checking whether
 * a task of a type is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentTaskManager
{
    AgentTaskDto StartTask(StartAgentTaskDto startAgentTaskSpec);

    AgentTaskDto GetTask(Guid agentTaskId);

    IEnumerable<AgentTaskDto> ListTasks();

    IEnumerable<AgentTaskDto> ListLatestTasks(EAgentTaskType type);

    AgentTaskDto FindLatest(AgentId agentId, EAgentTaskType taskType);

    AgentTaskDto FindLatestByHostName(string agentHostName, EAgentTaskType taskType);

    AgentTaskDto FindTaskByActivityId(Guid activityId);

    /// <summary>
    /// NotNullWhen(true) marks taskId as non-null whenever this returns true. The overload below
    /// takes a host name instead of an AgentId.
    /// </summary>
    bool AgentTaskRunning(AgentId agentId, EAgentTaskType taskType, [NotNullWhen(true)] out Guid? taskId);

    bool AgentTaskRunning(string agentHost, EAgentTaskType taskType, [NotNullWhen(true)] out Guid? taskId);
}
