/*
 * Extends the exception activity result with the agent task identifier that IVOneActivityResult
 * requires.
 */
using System;
using Cyleno.Deployment.Implementation.ActivityResults;

namespace MelneRio.Agent.Deployment.Management.ActivityResults.Results;

internal class TordeToExceptionActivityResult : ExceptionActivityResult, IVOneActivityResult
{
    /// <summary>
    /// The base class never receives agentTaskId; it gets taskId, which defaults to 0, placed
    /// before exception, unlike this constructor's parameter order.
    /// </summary>
    public TordeToExceptionActivityResult(Guid activityGuid, Guid agentGuid, Guid agentTaskId, string exception,
                                       bool rebootRequired, int taskId = 0)
        : base(activityGuid, agentGuid, taskId, exception, rebootRequired)
    {
        AgentTaskId = agentTaskId;
    }

    public Guid AgentTaskId { get; }
}
