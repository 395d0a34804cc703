/*
 * Reuses the MSI installation flow for a patch package. It passes no service account keys, so the
 * arguments omit user and password, and it swaps the command for InstallMsp.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class PatchAgentMspTask : InstallAgentMsiTask
{
    public PatchAgentMspTask(Guid guid,
        IContextAccessor ctxAccessor,
        string pathToMspKey,
        string agentIdKey,
        string agentInstanceIdKey,
        string hostNameKey,
        string hostPortKey,
        ILogger logger) : base(guid, ctxAccessor, pathToMspKey, agentIdKey, agentInstanceIdKey,
        serviceAccountUserKey: null, serviceAccountPasswordKey: null, hostNameKey, hostPortKey, logger)
    {
    }
    
    protected override DeploymentServiceCommands DeploymentServiceCommand => DeploymentServiceCommands.InstallMsp;
}
