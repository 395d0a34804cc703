using System;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Dto;

namespace Cyleno.Deployment.Implementation;

/// <summary>
/// What the engine needs to run one activity on an agent: the activity, its task and the engine version it was
/// built for.
/// </summary>
[Serializable]
public class ActivityParameters : IActivityParameters
{
    public ActivityParameters(string agentId, Guid activityGuid, ActivityDto? activityDto, int taskId, int taskType, string taskTypeExtensionId, int engineVersion)
    {
        AgentId = agentId;
        ActivityGuid = activityGuid;
        ActivityDto = activityDto;
        TaskId = taskId;
        TaskType = taskType;
        TaskTypeExtensionId = taskTypeExtensionId;
        EngineVersion = engineVersion;
    }

    public string AgentId { get; }

    public Guid ActivityGuid { get; }

    public ActivityDto? ActivityDto { get; }

    public int TaskId { get; }

    public int TaskType { get; }

    public string TaskTypeExtensionId { get; }

    public int EngineVersion { get; }
}
