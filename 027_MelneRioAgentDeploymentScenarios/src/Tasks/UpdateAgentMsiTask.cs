/*
 * Reuses the MSI install task unchanged, except that the deployment service command becomes Update
 * instead of the base one. Its constructor takes fewer keys than the base and passes null for the
 * two base parameters it does not take.
 */
using System;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Common;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

class UpdateAgentMsiTask : InstallAgentMsiTask
{
    public UpdateAgentMsiTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string pathToMsiKey,
        string agentIdKey,
        string agentInstanceIdKey,
        string hostNameKey,
        string hostPortKey,
        ILogger logger)
        : base(guid, ctxAccessor, pathToMsiKey, agentIdKey, agentInstanceIdKey, null, null, hostNameKey, hostPortKey, logger)
    {
    }

    /// <summary>
    /// This override is the only behavioural change from InstallAgentMsiTask.
    /// </summary>
    protected override DeploymentServiceCommands DeploymentServiceCommand => DeploymentServiceCommands.Update;
}
