/*
 * Base for tasks that need the execution context. Start fetches the context and its cancellation
 * token, then passes them, with the shared store, to DoStartAsync, which subclasses override.
 */
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal abstract class DeploymentTaskBase : ITask
{
    private readonly IContextAccessor _ctxAccessor;

    protected DeploymentTaskBase(Guid guid, IContextAccessor ctxAccessor)
    {
        Guid = guid;
        _ctxAccessor = ctxAccessor;
    }

    public async Task Start(ITaskSharedStore store)
    {
        var ctx = await _ctxAccessor.Get();
        var cancellationToken = await ctx.CancellationToken;
        
        try
        {
           await DoStartAsync(store, ctx, cancellationToken);
        }
        catch(Exception ex)
        {
            // The failure message is written to the shared store before rethrowing, so it stays
            // there after the task fails; plain throw keeps the original stack trace.
            store.SetLastExceptionMessage(ex);
            
            throw;
        }
    }

    public Guid Guid { get; }

    protected virtual Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        => Task.CompletedTask;
}
