/*
 * Declares storage of AgentTaskDto items, with listing, lookups by task id or activity id, a
 * latest-of-type lookup by optional agent id or host, and add, update and remove.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentTasksStore
{
    IEnumerable<AgentTaskDto> List();

    IEnumerable<AgentTaskDto> ListLatest(EAgentTaskType type);

    AgentTaskDto Find(Guid taskId);

    AgentTaskDto FindLatest(EAgentTaskType taskType, Guid? agentId, string agentHost);

    AgentTaskDto FindByActivityId(Guid activityId);

    AgentTaskDto Get(Guid taskId);

    AgentTaskDto Add(AgentTaskDto item);

    AgentTaskDto Update(AgentTaskDto item);

    void Remove(Guid agentTaskId);
}
