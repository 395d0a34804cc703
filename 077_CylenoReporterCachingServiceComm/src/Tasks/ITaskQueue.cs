using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operation for managing tasks to execute.
/// </summary>
public interface ITaskQueue
{
    /// <summary>
    /// Puts task to the queue.
    /// </summary>
    Task EnqueueAsync((ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog) taskExecutionContext, CancellationToken cancellationToken);

    /// <summary>
    /// Removes task from the queue.
    /// </summary>
    /// <remarks>
    /// The operation is blocking if there are no tasks available in the queue.
    /// </remarks>
    Task<(ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog)> DequeueAsync(CancellationToken cancellationToken);
}
