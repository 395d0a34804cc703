/*
 * Accepts task requests, refuses any whose UniqId is still in flight, and pushes a ready-to-run
 * tuple of task, execution context, executor and task log onto one of two queues chosen by task
 * type. The nested RequestWatcher holds the shared state: the set of in-flight UniqIds and a map
 * from each task log's TaskId back to its request. When a task log raises Finished, the watcher
 * drops both entries and disposes the log, so the same UniqId can be accepted again. If building
 * or queueing throws, the reservation is released before the exception goes on to the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Flow;

/// <summary>
/// Public entry point for submitting work; callers get true only when the task has actually been
/// placed on a queue.
/// </summary>
public class TaskManager : ITaskManager, IDisposable
{
    private readonly ITaskQueue _collectorTaskQueue;
    private readonly ITaskQueue _dataSetPreparationTaskQueue;
    private readonly ITaskDefinitionFactory _taskDefinitionFactory;
    private readonly ITaskFactory _taskFactory;
    private readonly ITaskExecutionContextFactory _taskExecutionContextFactory;
    private readonly ITaskExecutorFactory _taskExecutorFactory;

    /// <summary>
    /// Created and owned here, and disposed by Dispose below.
    /// </summary>
    private readonly RequestWatcher _requestWatcher;

    public TaskManager(ITaskQueue collectorTaskQueue,
        ITaskQueue dataSetPreparationTaskQueue,
        ITaskDefinitionFactory taskDefinitionFactory,
        ITaskFactory taskFactory,
        ITaskExecutionContextFactory taskExecutionContextFactory,
        ITaskExecutorFactory taskExecutorFactory,
        IEventLogManager eventLogManager)
    {
        _collectorTaskQueue = collectorTaskQueue;
        _dataSetPreparationTaskQueue = dataSetPreparationTaskQueue;
        _taskDefinitionFactory = taskDefinitionFactory;
        _taskFactory = taskFactory;
        _taskExecutionContextFactory = taskExecutionContextFactory;
        _taskExecutorFactory = taskExecutorFactory;
        _requestWatcher = new RequestWatcher(eventLogManager);
    }

    /// <summary>
    /// Returns false when a request with the same UniqId is reserved or still running, and true
    /// once the task is queued; any exception from building or queueing reaches the caller after
    /// the reservation is undone.
    /// </summary>
    public async Task<bool> TryAddTaskAsync(ITaskRequest taskRequest, CancellationToken cancellationToken)
    {
        // A request counts as accepted from its reservation until its task log raises Finished;
        // until then every resubmission of the same UniqId returns false.
        if (!_requestWatcher.TryReserveRequest(taskRequest))
            return false;

        try
        {
            await AddTaskAsync(taskRequest, cancellationToken);
        }
        catch
        {
            // Without this release the UniqId would stay reserved for good, because no Finished
            // event will ever arrive for a task that was never queued.
            _requestWatcher.ReleaseRequest(taskRequest);
            throw;
        }

        return true;
    }

    private async Task AddTaskAsync(ITaskRequest taskRequest, CancellationToken cancellationToken)
    {
        // The reservation above is atomic, so only one of two concurrent calls with the
        // same UniqId gets past it.
        var taskDefinition = _taskDefinitionFactory.CreateTaskDefinition(taskRequest);
        // The request is recorded before the task is queued, so a finish event can always find its
        // mapping; if a later step throws, the caller releases the UniqId and the task log.
        var taskLog = await _requestWatcher.AcceptRequestAsync(taskRequest, taskDefinition, cancellationToken);

        // Task, context and executor are all built from the same definition before anything is
        // enqueued, so a runner never sees a partly built tuple.
        var task = _taskFactory.CreateTask(taskDefinition);
        var taskExecutionContext = await _taskExecutionContextFactory.CreateExecutionContextAsync(taskDefinition);
        var taskExecutor = _taskExecutorFactory.CreateTaskExecutor(taskDefinition);
        // The tuple is read back by a TaskRunner through DequeueAsync.
        await SelectTaskQueue(taskDefinition.TaskType).EnqueueAsync((task, taskExecutionContext, taskExecutor, taskLog), cancellationToken);
    }

    private ITaskQueue SelectTaskQueue(TaskType taskType)
    {
        // Both collection types share the collector queue, and data set preparation has its own;
        // any other TaskType throws, which TryAddTaskAsync turns into a released reservation.
        ITaskQueue queue = taskType switch
        {
            TaskType.InfrastructureCollection => _collectorTaskQueue,
            TaskType.ReportDataCollection => _collectorTaskQueue,
            TaskType.DataSetPreparation => _dataSetPreparationTaskQueue,
            _ => throw new ArgumentOutOfRangeException(nameof(taskType), taskType, null)
        };
        return queue;
    }

    public void Dispose()
    {
        _requestWatcher.Dispose();
    }

    /// <summary>
    /// _acceptedRequests is keyed by request UniqId, while _loggers and _taskRequestMapping are
    /// keyed by the log's TaskId, which links a finish event back to the request.
    /// </summary>
    private class RequestWatcher : IDisposable
    {
        private readonly IEventLogManager _eventLogManager;
        private readonly ConcurrentDictionary<Guid, Guid> _taskRequestMapping;
        private readonly ConcurrentDictionary<Guid, ITaskRequest> _acceptedRequests;
        private readonly ConcurrentDictionary<Guid, ITaskLog> _loggers;

        public RequestWatcher(IEventLogManager eventLogManager)
        {
            _eventLogManager = eventLogManager;
            _taskRequestMapping = new ConcurrentDictionary<Guid, Guid>();
            _acceptedRequests = new ConcurrentDictionary<Guid, ITaskRequest>();
            _loggers = new ConcurrentDictionary<Guid, ITaskLog>();
        }

        public async Task<ITaskLog> AcceptRequestAsync(ITaskRequest taskRequest, ITaskDefinition taskDefinition, CancellationToken cancellationToken)
        {
            var taskLog = await _eventLogManager.CreateTaskLogAsync(taskDefinition, cancellationToken);
            // Overwrites the entry TryReserveRequest already placed for this UniqId.
            _acceptedRequests.AddOrUpdate(taskRequest.UniqId, taskRequest, (_, _) => taskRequest);
            _loggers.AddOrUpdate(taskLog.TaskId, taskLog, (_, _) => taskLog);
            _taskRequestMapping.AddOrUpdate(taskLog.TaskId, taskRequest.UniqId, (_, _) => taskRequest.UniqId);
            // Subscribed only after all three maps are filled, so the handler finds its entries.
            taskLog.Finished += OnTaskFinished;
            return taskLog;
        }

        public bool RequestBeenAccepted(ITaskRequest taskRequest)
        {
            return _acceptedRequests.ContainsKey(taskRequest.UniqId);
        }

        public bool TryReserveRequest(ITaskRequest taskRequest)
        {
            // TryAdd is atomic, so of several concurrent callers with one UniqId exactly one gets
            // true.
            return _acceptedRequests.TryAdd(taskRequest.UniqId, taskRequest);
        }

        public void ReleaseRequest(ITaskRequest taskRequest)
        {
            // The matches are copied to an array before removal; if the failure came before
            // AcceptRequestAsync there is no mapping, and only the UniqId entry is removed.
            foreach (var taskId in _taskRequestMapping.Where(p => p.Value == taskRequest.UniqId).Select(p => p.Key).ToArray())
            {
                _taskRequestMapping.TryRemove(taskId, out _);
                if (_loggers.TryRemove(taskId, out var logger))
                {
                    logger.Finished -= OnTaskFinished;
                    logger.Dispose();
                }
            }
            _acceptedRequests.TryRemove(taskRequest.UniqId, out _);
        }

        private Task OnTaskFinished(object sender, FinishEventArgs args, CancellationToken cancellationToken)
        {
            // Removing the log first means a repeated Finished for the same TaskId finds nothing
            // and does no further work.
            if (_loggers.Remove(args.Id, out var logger))
            {
                if (_taskRequestMapping.TryRemove(args.Id, out var requestUid))
                {
                    _acceptedRequests.Remove(requestUid, out _);
                }
                logger.Finished -= OnTaskFinished;
                logger.Dispose();
            }
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            // Unsubscribes and disposes every log still tracked, working on a snapshot of the
            // values.
            foreach (var logger in _loggers.Values.ToArray())
            {
                logger.Finished -= OnTaskFinished;
                logger.Dispose();
            }
        }
    }
}
