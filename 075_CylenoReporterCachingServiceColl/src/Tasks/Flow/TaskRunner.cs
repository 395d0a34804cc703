/*
 * Runs the consuming side of a task queue: a loop takes one tuple at a time and hands its
 * execution to a ParallelActionExecutor limited to a given number of concurrent actions. The two
 * sealed subclasses add no behaviour, but they give separate types and logger categories for the
 * collector queue and the data set preparation queue.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Flow;

internal sealed class CollectorTaskRunner : TaskRunner
{
    public CollectorTaskRunner(ITaskQueue taskQueue, int concurrencyLimit, ILogger<CollectorTaskRunner> logger) :
        base(taskQueue, concurrencyLimit, logger)
    {
    }
}

internal sealed class DataSetPreparationTaskRunner : TaskRunner
{
    public DataSetPreparationTaskRunner(ITaskQueue taskQueue, int concurrencyLimit, ILogger<DataSetPreparationTaskRunner> logger) : base(taskQueue, concurrencyLimit, logger)
    {
    }
}

/// <summary>
/// Shared loop for both runners; subclasses only pick the logger type.
/// </summary>
internal abstract class TaskRunner : IBackgroundService, IDisposable
{
    private readonly ITaskQueue _taskQueue;
    private readonly ParallelActionExecutor _parallelActionExecutor;
    private readonly ILogger<TaskRunner> _logger;

    public TaskRunner(ITaskQueue taskQueue, int concurrencyLimit, ILogger<TaskRunner> logger)
    {
        _taskQueue = taskQueue;
        _parallelActionExecutor = new ParallelActionExecutor(concurrencyLimit);
        _logger = logger;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken)
    {
        await BackgroundProcessingAsync(cancellationToken);
    }

    private async Task BackgroundProcessingAsync(CancellationToken cancellationToken)
    {
        while (!cancellationToken.IsCancellationRequested)
        {
            // Waits for the next tuple; if the token is cancelled during the wait, the exception
            // leaves ExecuteAsync.
            var (task, executionContext, executor, taskLog) = await _taskQueue.DequeueAsync(cancellationToken);
            // The loop awaits Enqueue before it reads the next item.
            await _parallelActionExecutor.Enqueue(async () =>
            {
                try
                {
                    await executor.ExecuteAsync(task, executionContext, taskLog, cancellationToken);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "Task execution failed with unhandled exception");
                }
            }, cancellationToken);
        }
    }

    public void Dispose()
    {
        _parallelActionExecutor.Dispose();
    }
}
