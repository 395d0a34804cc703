/*
 * Extends the library's continue result with the agent task id that the acceptor needs. The base
 * call takes taskId before rebootRequired, the reverse of this constructor's order.
 */
using System;
using Cyleno.Deployment.Implementation.ActivityResults;

namespace MelneRio.Agent.Deployment.Management.ActivityResults.Results
{
    /// <inheritdoc cref="ContinueActivityResult" />
    internal class TordeToContinueActivityResult : ContinueActivityResult, IVOneActivityResult
    {
        /// <inheritdoc />
        public TordeToContinueActivityResult(Guid activityGuid, Guid agentGuid, Guid agentTaskId, bool rebootRequired, int taskId = 0)
            : base(activityGuid, agentGuid, taskId, rebootRequired)
        {
            AgentTaskId = agentTaskId;
        }

        /// <inheritdoc />
        public Guid AgentTaskId { get; }
    }
}
