using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operation for running delegate methods in sequence synchronously.
/// </summary>
public interface ITaskRunner : IDisposable
{
    /// <summary>
    /// Enqueues the specified action delegate in the runner queue.
    /// </summary>
    /// <remarks>
    /// Action delegate will be placed to the processing queue when previous action and caller of
    /// this method releases the semaphore.
    /// </remarks>
    /// <param name="action">Delegate to execute.</param>
    Task Enqueue(Func<Task> action, CancellationToken cancellationToken);
}
