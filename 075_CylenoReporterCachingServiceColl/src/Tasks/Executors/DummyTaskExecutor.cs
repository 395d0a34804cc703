/*
 * Runs a task inside one task session: it starts a session from the task log, passes it to the
 * task, and disposes it when the task returns or throws.
 */
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Executors
{
    public class DummyTaskExecutor : ITaskExecutor
    {
        public async Task ExecuteAsync(ITask task, ITaskExecutionContext executionContext, ITaskLog taskLog, CancellationToken cancellationToken)
        {
            using ITaskSessionLog taskSessionLog = await taskLog.StartTaskSessionAsync(cancellationToken);
            await task.ExecuteAsync(executionContext, taskSessionLog, cancellationToken);
        }
    }
}
