/*
 * Builds the result composer for an activity by copying the agent task, activity, agent and task
 * identifiers from its parameters into a DeploymentActivityResultComposer.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Deployment.Management.ActivityResults
{
    /// <inheritdoc />
    internal class ActivityResultComposerFactory : IActivityResultComposerFactory
    {
        /// <inheritdoc />
        public async Task<IActivityResultComposer> Create(IActivityParameters parameters)
        {
            if (parameters is TordeToActivityParameters tordeToActivityParameters)
            {
                return GetActivityResultComposer(tordeToActivityParameters);
            }

            // Create is async, so this exception only surfaces when the returned task is awaited,
            // not at the call. The same holds for a FormatException from parsing the agent id,
            // which is held as a string and must be a Guid.
            throw new NotSupportedException();
        }

        private IActivityResultComposer GetActivityResultComposer(TordeToActivityParameters parameters)
        {
            return new DeploymentActivityResultComposer(
                parameters.AgentTaskId,
                parameters.ActivityGuid,
                Guid.Parse(parameters.AgentId),
                parameters.TaskId);
        }
    }
}
