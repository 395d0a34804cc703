/*
 * An immutable record with value equality that bundles what is needed to start one agent task.
 */
using System;

namespace MelneRio.Agent.Interface.Models.AgentTasks;

public record StartAgentTaskDto(
        Guid AgentTaskId,
        Guid AgentId,
        Guid AgentInstanceId,
        string HostName,
        Guid ActivityId,
        EAgentTaskType Type,
        TordeToActivityParameters ActivityParameters);
