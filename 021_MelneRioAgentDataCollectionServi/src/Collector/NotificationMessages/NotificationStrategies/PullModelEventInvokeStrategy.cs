/*
 * Implements the pull-model strategy, storing each collector callback as a notification message
 * through NotificationMessageService. The callbacks are synchronous, so each one blocks on the
 * matching async save with CancellationToken.None, and no save can be cancelled from here. Every
 * callback catches and logs any exception. A failed save therefore only produces a log entry and
 * never propagates back into the collector. The callbacks do no other work.
 */
using System;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Facade.Items;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;

public class PullModelEventInvokeStrategy : IEventInvokeStrategy
{
    private readonly INotificationMessageService _notificationMessageService;
    private readonly ILogger<PullModelEventInvokeStrategy> _logger;

    public PullModelEventInvokeStrategy(INotificationMessageService notificationMessageService, ILogger<PullModelEventInvokeStrategy> logger)
    {
        _notificationMessageService = notificationMessageService;
        _logger = logger;
    }

    /// <summary>
    /// NotificationEventInvoker uses this value as the dictionary key when it selects a strategy.
    /// </summary>
    public EventStrategyType StrategyType => EventStrategyType.PullModel;
        
    public void OnCollectionRecordAdded(ITask task, ICollection collection, IRecord record)
    {
        try
        {
            // GetAwaiter().GetResult() blocks until the save completes and rethrows the original
            // exception rather than an AggregateException. The catch below then logs that
            // exception.
            _notificationMessageService.SaveRecordCreatedMessageAsync(task, collection, record, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // The log message names only the record's key class, not the record itself.
            _logger.LogError(ex, $"Failed to save record creation message to the repository for the record with key class {record.Key.Class}");
        }
    }

    public void OnCollectionRecordUpdated(ITask task, ICollection collection, IRecord record)
    {
        try
        {
            _notificationMessageService.SaveRecordUpdatedMessageAsync(task, collection, record, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Failed to save record update message to the repository for the record with key class {record.Key.Class}");
        }
    }

    public void OnCollectionRecordRemoved(ITask task, ICollection collection, IKey key)
    {
        try
        {
            // A removal event carries only a key, so a RecordItem is built with only its Key set
            // and passed as the record.
            _notificationMessageService.SaveRecordDeletedMessageAsync(task, collection, new RecordItem { Key = key }, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // Uses the key's class because no record object exists for a removal.
            _logger.LogError(ex, $"Failed to save record remove message to the repository for the record with key class {key.Class}");
        }
    }

    public void OnCollectionStateChanged(ITask task, ICollection collection, ECollectionState state, IStateDescription? description)
    {
        try
        {
            // A null description is passed on as null, so the stored message has no description
            // object.
            _notificationMessageService.SaveCollectionStateMessageAsync(task, collection, state, description?.Description, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // Failures here are identified by collection name.
            _logger.LogError(ex, $"Failed to save collection state changed message to the repository for the collection {collection.Name}");
        }
            
    }

    public void OnCollectionStarted(ITask task, ICollection collection)
    {
        try
        {
            _notificationMessageService.SaveCollectionStartedMessageAsync(task, collection, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Failed to save collection started message to the repository for the collection {collection.Name}");
        }
    }

    public void OnCollectionCompleted(ITask task, ICollection collection)
    {
        try
        {
            _notificationMessageService.SaveCollectionCompletedMessageAsync(task, collection, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Failed to save collection completed message to the repository for the collection {collection.Name}");
        }
    }
    
    public void OnCollectionMigrated(ITask task, ICollection collection, Guid to)
    {
        try
        {
            // The target Guid is copied into the migration message as To.
            _notificationMessageService.SaveCollectionMigratedMessageAsync(task, collection, to, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Failed to save collection migrated message to the repository for the collection {collection.Name}");
        }
    }

    public void OnTaskStateChanged(ITask task, ETaskState state, IStateDescription? stateDescription)
    {
        try
        {
            // Task state messages carry no collection fields.
            _notificationMessageService.SaveTaskStateMessageAsync(task, state, stateDescription?.Description, CancellationToken.None)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // Failures here are identified by task name.
            _logger.LogError(ex, $"Failed to save task state message to the repository for the task {task.Name}");
        }
    }
}
