/*
 * Exposes per-task operations on the collector's task pool as a singleton contract. Each public
 * method fetches the collector from the accessor, looks up the task by id and runs the query or
 * action. On any exception it logs the error and rethrows it. Deploy and List turn collections
 * into CollectionDto values, and the first time a collection id is seen they attach handlers to
 * its events. Those handlers pass each record, state, start, completion or migration event to the
 * notification event invoker under the owning task's id. The subscription bookkeeping is shared by
 * all callers and guarded by a lock.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication.TypeProvider;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using MelneRio.Collector.Interfaces;
using MelneRio.Net;
using ICollection = MelneRio.Collector.ICollection;

namespace MelneRio.Agent.DataCollectionService.Collector;

[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
public sealed class TaskContract : ITaskContract
{
    /// <summary>
    /// Ids of collections that already have handlers attached, kept for the life of this singleton.
    /// Without it, each repeated Deploy or List call would attach another set of handlers, and
    /// every event would be delivered several times. This class only adds ids and never removes
    /// them.
    /// </summary>
    private readonly HashSet<Guid> _subscribedCollections;
    /// <summary>
    /// Makes the Contains check and the later Add one step, so two concurrent calls for the same
    /// collection cannot both pass the check and subscribe twice.
    /// </summary>
    private readonly object _lock;

    private ICollectorAccessor _collectorAccessor;
    private INotificationEventInvoker _eventInvoker;
    private ILogger<TaskContract> _logger;

    public TaskContract(ICollectorAccessor collectorAccessor, INotificationEventInvoker eventInvoker, ILogger<TaskContract> logger)
    {
        _collectorAccessor = collectorAccessor;
        _eventInvoker = eventInvoker;
        _logger = logger;

        _subscribedCollections = new HashSet<Guid>();
        _lock = new object();
    }

    public ETaskState GetState(Guid taskId)
    {
        try
        {
            // The collector is fetched from the accessor on every call rather than kept in a
            // field.
            return _collectorAccessor.Get().TaskPool.At(taskId).State;
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to get state for Task with id {taskId}");

            // A bare throw rethrows the original exception with its stack trace intact, after it
            // has been logged; the other methods use the same pattern.
            throw;
        }
    }

    public Guid GetHost(Guid taskId)
    {
        try
        {
            return _collectorAccessor.Get().TaskPool.At(taskId).Host;
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to get host for Task with id {taskId}");

            throw;
        }
    }

    public Guid GetUser(Guid taskId)
    {
        try
        {
            return _collectorAccessor.Get().TaskPool.At(taskId).User;
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to get user for Task with id {taskId}");

            throw;
        }
    }

    public Guid SwitchUser(Guid taskId, Guid userId)
    {
        try
        {
            return _collectorAccessor.Get().TaskPool.At(taskId).SwitchUser(userId);
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to switch user for Task with id {taskId}");

            throw;
        }
    }

    public void Run(Guid taskId)
    {
        try
        {
            _logger.LogInformation($"Running task {taskId}");

            // Run is called with a null argument; the "is running" message is logged only if Run
            // returns without throwing.
            _collectorAccessor.Get().TaskPool.At(taskId).Run(null);

            _logger.LogInformation($"Task {taskId} is running");
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to run Task with id {taskId}");

            throw;
        }
    }

    public void Stop(Guid taskId)
    {
        // The timing covers the lookup as well as Stop, and the finally block logs it whether Stop
        // returned or threw. On failure, that log comes after the error log.
        var stopwatch = new Stopwatch();

        stopwatch.Start();
        
        try
        {
            _logger.LogInformation($"Stopping task {taskId}");
            
            _collectorAccessor.Get().TaskPool.At(taskId).Stop();
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to stop Task with id {taskId}");

            throw;
        }
        finally
        {
            stopwatch.Stop();

            _logger.FunctionInfo($"Task with id {taskId} is stopped in {stopwatch.Elapsed}");
        }
    }

    public CollectionDto Deploy(Guid taskId, string resource)
    {
        try
        {
            var task = _collectorAccessor
                .Get()
                .TaskPool
                .At(taskId);

            var collection = task.Deploy(resource);

            // Subscribing right after deployment means events from the new collection reach the
            // notification strategies without waiting for a List call.
            return ConvertAndSubscribe(collection, task);
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to deploy resource '{resource}' for Task with id {taskId}");

            throw;
        }
    }

    public List<CollectionDto> List(PageRequest request, Guid taskId)
    {
        ITask task;
        
        try
        {
            task = _collectorAccessor
                .Get()
                .TaskPool
                .At(taskId);                

            // Paging is applied to the task's enumeration order; for example, Offset 20 and Limit
            // 10 return the 21st to 30th collections. Only collections on the returned page get
            // subscribed. ToList runs the enumeration inside the try, so enumeration errors are
            // logged too.
            return task
                .GetEnumerator()
                .ToEnumerable<ICollection>()
                .Skip(request.Offset)
                .Take(request.Limit)
                .Select(x => ConvertAndSubscribe(x, task))
                .ToList();
        }
        catch (Exception e)
        {
            _logger.Error(e, $"Failed to enumerate collections in Task with id {taskId}");

            throw;
        }
    }

    /// <summary>
    /// The handlers capture the task and collection passed in here, so later events are always
    /// reported against these instances. The DTO is built outside the lock from the collection's
    /// current properties.
    /// </summary>
    private CollectionDto ConvertAndSubscribe(ICollection collection, ITask task)
    {
        lock (_lock)
        {
            if (!_subscribedCollections.Contains(collection.Id))
            {
                _logger.LogDebug($"Subscribing on collection '{collection.Name}' {collection.Id}");

                // The id argument each event supplies is ignored; the captured collection is used
                // instead.
                collection.RecordAdded += (id, record) =>
                    OnCollectionRecordAdded(task, collection, record);

                collection.RecordUpdated += (id, record) =>
                    OnCollectionRecordUpdated(task, collection, record);

                collection.RecordRemoved += (id, key) =>
                    OnCollectionRecordRemoved(task, collection, key);

                collection.StateChanged += (id, state, desc) =>
                    OnCollectionStateChanged(task, collection, state, desc);

                collection.CollectingStarted += id =>
                    OnCollectionStarted(task, collection);

                collection.CollectingCompleted += id =>
                    OnCollectionCompleted(task, collection);

                collection.Migrated += (id, to) =>
                    OnCollectionMigrated(task, collection, to);

                // The id is recorded only after all seven handlers have been attached.
                _subscribedCollections.Add(collection.Id);
            }
        }

        return new CollectionDto
        {
            Id = collection.Id,
            Uid = collection.Uid,
            Name = collection.Name,
            Class = collection.Class
        };
    }

    /// <summary>
    /// Each handler passes the task id and a callback to the invoker, which decides which
    /// notification strategy objects receive the event; the other handlers below differ only in the
    /// strategy method they call.
    /// </summary>
    private void OnCollectionRecordAdded(ITask task, ICollection collection, IRecord record)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionRecordAdded(task, collection, record));
    }

    private void OnCollectionRecordUpdated(ITask task, ICollection collection, IRecord record)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionRecordUpdated(task, collection, record));
    }

    private void OnCollectionRecordRemoved(ITask task, ICollection collection, IKey key)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionRecordRemoved(task, collection, key));
    }

    private void OnCollectionStateChanged(ITask task, ICollection collection, ECollectionState state, IStateDescription description)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionStateChanged(task, collection, state, description));
    }

    private void OnCollectionStarted(ITask task, ICollection collection)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionStarted(task, collection));
    }

    private void OnCollectionCompleted(ITask task, ICollection collection)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionCompleted(task, collection));
    }

    private void OnCollectionMigrated(ITask task, ICollection collection, Guid to)
    {
        _eventInvoker.InvokeByTask(task.Id, strategy =>
            strategy.OnCollectionMigrated(task, collection, to));
    }
}
