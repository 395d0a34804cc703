/*
 * Wraps an unbounded channel as a first-in, first-out buffer of task tuples between TaskManager,
 * which writes, and a TaskRunner, which reads. Items come out in the order they were written.
 */
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Flow;

public class TaskQueue : ITaskQueue
{
    private readonly Channel<(ITask Task, ITaskExecutionContext Context, ITaskExecutor Executor, ITaskLog TaskLog)> _queue;

    public TaskQueue(IOptionsSnapshot<CollectorConfiguration> settings)
    {
        // SingleReader lets the channel assume one consumer, so only one DequeueAsync call may be
        // active at a time.
        var options = new UnboundedChannelOptions() { SingleReader = true };
        _queue = Channel.CreateUnbounded<(ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog)>(options);
    }

    public async Task EnqueueAsync((ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog) taskExecutionContext, CancellationToken cancellationToken)
    {
        // Because the channel is unbounded, the write never waits for space; only cancellation can
        // stop it.
        await _queue.Writer.WriteAsync(taskExecutionContext, cancellationToken);
    }

    public async Task<(ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog)> DequeueAsync(CancellationToken cancellationToken)
    {
        // Waits until an item is available; cancellation ends the wait with an
        // OperationCanceledException.
        return await _queue.Reader.ReadAsync(cancellationToken);
    }
}
