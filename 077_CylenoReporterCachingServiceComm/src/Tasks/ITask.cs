using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operation for task that will be executed by task executor.
/// </summary>
/// <remarks>
/// The operation shouldn't be execute more than one job.
/// </remarks>
public interface ITask
{
    /// <summary>
    /// Executes the task.
    /// </summary>
    /// <remarks>
    /// The operation shouldn't execute more than one job for the single invocation.
    /// </remarks>
    Task ExecuteAsync(ITaskExecutionContext context, ITaskSessionLog taskSessionLog, CancellationToken cancellationToken);
}
