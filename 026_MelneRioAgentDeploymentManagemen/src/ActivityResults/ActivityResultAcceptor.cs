/*
 * Turns activity results into agent task status changes. Accept admits only results that also
 * carry an agent task id. ProcessResult then uses the injected task status manager to complete the
 * task on end-of-deploy, fail it on exception, and raise a reboot flag on continue.
 */
using System;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Management.ActivityResults.Results;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Deployment.Management.ActivityResults
{
    /// <inheritdoc />
    internal class ActivityResultAcceptor : IActivityResultAcceptor
    {
        private readonly IAgentTaskStatusManager _agentTaskStatusManager;

        /// <inheritdoc />
        public ActivityResultAcceptor(IAgentTaskStatusManager agentTaskStatusManager)
        {
            _agentTaskStatusManager = agentTaskStatusManager;
        }

        /// <inheritdoc />
        public void Accept(IActivityResult result)
        {
            // Results without an agent task id cannot be tied to a task, so any other
            // IActivityResult throws NotSupportedException.
            if (result is not IVOneActivityResult tordeToActivityResult)
            {
                throw new NotSupportedException("Unable to perform an action. Unknown result type. If the issue persists, contact the technical support team.");
            }

            ProcessResult(tordeToActivityResult);
        }

        private void ProcessResult(IVOneActivityResult tordeToActivityResult)
        {
            // An IVOneActivityResult that matches none of the three cases leaves the task status
            // unchanged.
            switch (tordeToActivityResult)
            {
                case TordeToEndOfDeployActivityResult tordeToEndOfDeploy:
                    _agentTaskStatusManager.CompleteTask(tordeToEndOfDeploy.AgentTaskId);
                    break;
                case TordeToExceptionActivityResult exceptionActivityResult:
                    _agentTaskStatusManager.FailTask(exceptionActivityResult.AgentTaskId, exceptionActivityResult.Exception, exceptionActivityResult.RebootRequired);
                    break;
                case TordeToContinueActivityResult tordeToContinue:
                    // A continue result without a reboot request changes nothing. As a result, the
                    // call below only ever passes true and never clears a flag set earlier.
                    if (tordeToContinue.RebootRequired)
                    {
                        _agentTaskStatusManager.SetRebootRequired(tordeToContinue.AgentTaskId, tordeToContinue.RebootRequired);
                    }
                    break;
            }
        }
    }
}
