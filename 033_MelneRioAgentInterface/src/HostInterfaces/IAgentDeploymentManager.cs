/*
 * Declares agent deployment operations: updating all agents, installing from a spec, updating one
 * agent, uninstalling, and reading tasks, sessions and session logs.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentDeploymentManager
{
    void StartAgentsUpdate();

    Guid StartAgentInstall(AgentDeploymentSpec spec);

    /// <summary>
    /// Updating one agent returns a collection of Guids, whereas an install returns a single Guid.
    /// </summary>
    ICollection<Guid> StartAgentUpdate(Guid agentId);

    void UninstallAgent(Guid agentId);

    AgentTaskDto GetTask(Guid agentTaskId);

    IEnumerable<AgentTaskDto> ListTasks();

    IEnumerable<AgentTaskDto> ListLatestTasks(EAgentTaskType type);

    AgentTaskDto FindLatestTask(Guid agentId, EAgentTaskType type);

    IEnumerable<DeploymentSessionDto> GetDeploymentSessionsByTaskId(Guid taskId);

    IEnumerable<DeploymentSessionLogDto> GetDeploymentSessionLogsBySessionId(Guid sessionId);
}
