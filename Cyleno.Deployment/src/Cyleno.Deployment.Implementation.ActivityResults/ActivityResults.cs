using System;
using Cyleno.Deployment.Abstract;

namespace Cyleno.Deployment.Implementation.ActivityResults;

[Serializable]
public abstract class ActivityResultBase : IActivityResult
{
    protected ActivityResultBase(Guid activityGuid, Guid agentGuid, int taskId)
    {
        ActivityGuid = activityGuid;
        AgentGuid = agentGuid;
        TaskId = taskId;
    }

    public Guid ActivityGuid { get; }

    public Guid AgentGuid { get; }

    public int TaskId { get; }
}

/// <summary>
/// The activity stopped for now and goes on in a later run (for example after a reboot).
/// </summary>
[Serializable]
public class ContinueActivityResult : ActivityResultBase
{
    public ContinueActivityResult(Guid activityGuid, Guid agentGuid, int taskId, bool rebootRequired)
        : base(activityGuid, agentGuid, taskId)
    {
        RebootRequired = rebootRequired;
    }

    public bool RebootRequired { get; }
}

/// <summary>
/// The activity completed.
/// </summary>
[Serializable]
public class EndOfDeployActivityResult : ActivityResultBase
{
    public EndOfDeployActivityResult(Guid activityGuid, Guid agentGuid, int taskId)
        : base(activityGuid, agentGuid, taskId)
    {
    }
}

/// <summary>
/// The activity failed; Exception is the error's text.
/// </summary>
[Serializable]
public class ExceptionActivityResult : ActivityResultBase
{
    public ExceptionActivityResult(Guid activityGuid, Guid agentGuid, int taskId, string exception, bool rebootRequired)
        : base(activityGuid, agentGuid, taskId)
    {
        Exception = exception;
        RebootRequired = rebootRequired;
    }

    public string Exception { get; }

    public bool RebootRequired { get; }
}
