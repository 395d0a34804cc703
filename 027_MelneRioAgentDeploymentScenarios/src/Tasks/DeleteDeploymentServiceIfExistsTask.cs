/*
 * Asks the context's deployment-service transport to remove the service if it exists. It reads
 * nothing from the shared store and writes nothing back, and the base class records any exception
 * message before the exception propagates.
 */
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class DeleteDeploymentServiceIfExistsTask(Guid guid, IContextAccessor ctxAccessor) : DeploymentTaskBase(guid, ctxAccessor)
{
    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var deploymentServiceTransport = ctx.GetDeploymentTransport<IDeploymentServiceTransport>();
        
        deploymentServiceTransport.DeleteServiceIfExists();
    }
}
