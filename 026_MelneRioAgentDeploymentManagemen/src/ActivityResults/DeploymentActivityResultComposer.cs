/*
 * Produces the activity results for one agent task. The identifiers fixed at construction are
 * stamped on every result. The activity state or the error decides which result type is built, and
 * the reboot flag is read from the task's shared store.
 */
using System;
using System.Collections.Generic;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using MelneRio.Agent.Deployment.Management.ActivityResults.Results;

namespace MelneRio.Agent.Deployment.Management.ActivityResults
{
    internal class DeploymentActivityResultComposer : IActivityResultComposer
    {
        private readonly Guid _agentTaskId;
        private readonly Guid _activityGuid;
        private readonly Guid _agentGuid;
        private readonly int _taskId;

        public DeploymentActivityResultComposer(
            Guid agentTaskId,
            Guid activityGuid,
            Guid agentGuid,
            int taskId)
        {
            _agentTaskId = agentTaskId;
            _activityGuid = activityGuid;
            _agentGuid = agentGuid;
            _taskId = taskId;
        }
        
        public IActivityResult CreateSuccess(ITaskSharedStore store, EActivityState state)
        {
            // Completed ends the deployment and carries no reboot flag. InProcess keeps the
            // activity running and carries the flag forward. Any other state throws
            // ArgumentOutOfRangeException.
            switch (state)
            {
                case EActivityState.Completed:
                    return new TordeToEndOfDeployActivityResult(_activityGuid, _agentGuid, _agentTaskId, _taskId);

                case EActivityState.InProcess:
                    var rebootRequired = GetRebootRequired(store);
                    return new TordeToContinueActivityResult(_activityGuid, _agentGuid, _agentTaskId, rebootRequired, _taskId);

                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, state.ToString());
            }
        }

        public IActivityResult CreateError(ITaskSharedStore store, Exception ex)
        {
            var rebootRequired = GetRebootRequired(store);
            // A null exception gives an empty error text instead of failing.
            return new TordeToExceptionActivityResult(_activityGuid, _agentGuid, _agentTaskId, ex?.GetErrorsOneLine() ?? string.Empty, rebootRequired, _taskId);
        }

        private bool GetRebootRequired(ITaskSharedStore store)
        {
            // A missing flag means no reboot. Only KeyNotFoundException is mapped to false, so a
            // stored value that is null or not a bool still throws on the cast.
            try
            {
                return (bool)store.Get("CommonKeys.Flags.RebootRequired");
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
        }
    }
}
