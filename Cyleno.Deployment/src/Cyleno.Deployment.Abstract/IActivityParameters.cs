using System;
using Cyleno.Deployment.Implementation.Dto;

namespace Cyleno.Deployment.Abstract;

/// <summary>
/// What the engine needs to run one activity: its id, the agent it runs for and its description.
/// </summary>
public interface IActivityParameters
{
    string AgentId { get; }

    Guid ActivityGuid { get; }

    ActivityDto? ActivityDto { get; }

    int TaskId { get; }
}
