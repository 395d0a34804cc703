using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using Cyleno.Deployment.Implementation.TaskLog;

namespace Cyleno.Deployment.Implementation;

/// <summary>
/// What a running task reaches: the channels of its transport, the activity's log, shared resources and the
/// cancellation token of the activity.
/// </summary>
public interface ITaskContext
{
    T GetDeploymentTransport<T>() where T : class;

    Task<CancellationToken> CancellationToken { get; }

    IDeployTaskLogger TaskLogger { get; }

    ISharedResourceProvider SharedResourceProvider { get; }
}

/// <summary>
/// Shared resources for the tasks of one activity; they are returned to the pool when the activity ends.
/// </summary>
public interface ISharedResourceProvider
{
    Task<T> Get<T>(ISharedResourceParameters parameters, CancellationToken ct) where T : ISharedResource;
}

/// <summary>
/// Makes the task for an action item; false when the factory does not know the action's task type.
/// </summary>
public interface IActionTaskFactory
{
    bool TryCreate(ActionItemDto actionDto, IContextAccessor contextAccessor, out ITask task);
}
