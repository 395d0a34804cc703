/*
 * Extends the library's end-of-deploy result with the agent task id, which the acceptor uses to
 * mark that task completed. taskId defaults to 0.
 */
using System;
using Cyleno.Deployment.Implementation.ActivityResults;

namespace MelneRio.Agent.Deployment.Management.ActivityResults.Results
{
    internal class TordeToEndOfDeployActivityResult : EndOfDeployActivityResult, IVOneActivityResult
    {
        public TordeToEndOfDeployActivityResult(Guid activityGuid, Guid agentGuid, Guid agentTaskId, int taskId = 0)
            : base(activityGuid, agentGuid, taskId)
        {
            AgentTaskId = agentTaskId;
        }

        /// <inheritdoc />
        public Guid AgentTaskId { get; }
    }
}
