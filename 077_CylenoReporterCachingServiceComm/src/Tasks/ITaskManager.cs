using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operations for scheduling a task execution.
/// </summary>
public interface ITaskManager : IDisposable
{
    /// <summary>
    /// This method tries to add specified task to the sheduled by task scheduler.
    /// </summary>
    /// <remarks>
    /// The method could execute tasks synchronously.
    /// </remarks>
    Task<bool> TryAddTaskAsync(ITaskRequest taskRequest, CancellationToken cancellationToken);
}
