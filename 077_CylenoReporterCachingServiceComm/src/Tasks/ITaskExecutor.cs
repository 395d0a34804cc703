/*
 * Runs a task with its execution context and task log; each ITaskQueue entry carries these three
 * together with the executor itself.
 */
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operaion for task execution.
/// </summary>
public interface ITaskExecutor
{
    Task ExecuteAsync(ITask task, ITaskExecutionContext executionContext, ITaskLog taskLog, CancellationToken cancellationToken);
}
