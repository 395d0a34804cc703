/*
 * Turns collector events into notification messages and hands them to the notification queue. The
 * events are record creation, update and deletion, collection start, completion, migration and
 * state changes, and task state changes. Reads and acknowledgements go to the repository directly.
 * Each public Save method builds an event DTO, chooses batch information and calls
 * SaveMessageAsync, which serializes the DTO and enqueues it under a per-batch lock.
 * GetFromBeginning reads stored messages after the caller's last ordinal id, capped by the queue's
 * last saved id. AcceptAsync removes acknowledged id ranges and reports the removed count to the
 * throttling handler, which can let blocked writers continue.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.EF.Repositories;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Agent.DataCollectionService.Logs;
using MelneRio.Agent.DataCollectionService.Utils;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public class NotificationMessageService : INotificationMessageService
{
    private readonly INotificationMessageRepository _notificationMessageRepository;
    private readonly INotificationMessageQueue _notificationMessageQueue;
    private readonly IThrottlingHandler _throttlingHandler;
    private readonly ICollectorAccessor _collectorAccessor;
    private readonly ILogger<NotificationMessageService> _logger;
    private readonly INotificationsLogger _logsWriter;
    /// <summary>
    /// Holds one semaphore per non-empty batch id, created on first use and kept in the dictionary.
    /// Each semaphore admits a single holder, so saves for the same batch run one after another
    /// while different batches proceed in parallel.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, SemaphoreSlim> _batchesLocks = new();
    
    public NotificationMessageService(INotificationMessageRepository notificationMessageRepository, 
        INotificationMessageQueue notificationMessageQueue, 
        IThrottlingHandler throttlingHandler,
        ICollectorAccessor collectorAccessor,
        ILogger<NotificationMessageService> logger,
        INotificationsLogger notificationsLogger)
    {
        _notificationMessageRepository = notificationMessageRepository;
        _notificationMessageQueue = notificationMessageQueue;
        _throttlingHandler = throttlingHandler;
        _collectorAccessor = collectorAccessor;
        _logger = logger;
        _logsWriter = notificationsLogger;
    }

    /// <summary>
    /// Returns stored messages up to byteSizeLimit, starting just after lastMessageOrdinalId.
    /// </summary>
    public Task<NotificationMessagesResultDto> GetFromBeginning(long byteSizeLimit, long? lastMessageOrdinalId = null)

    {
        // Without a last id the read starts at 0. For example, a last id of 41 gives from = 42, so
        // the message the caller already has is not returned again.
        var from = lastMessageOrdinalId != null ? lastMessageOrdinalId.Value + 1 : 0;
        // Caps the read at the queue's last saved id. When the queue has no value yet, the upper
        // bound is unlimited.
        var until = _notificationMessageQueue.LastSavedSavedId ?? long.MaxValue;
        return _notificationMessageRepository.GetFromBeginning(byteSizeLimit, from, until);
    }

    /// <summary>
    /// Handles acknowledgements. It removes every id interval, passes the number actually removed
    /// to the throttling handler, then writes one accepted-log entry per interval.
    /// </summary>
    public async Task AcceptAsync(IdentifiersIntervalDto[] recordMessageIds)
    {
        var count = await _notificationMessageRepository.RemoveAsync(recordMessageIds);
        // Uses the repository's removed count, not the number of intervals, to lower the
        // throttling counter.
        await _throttlingHandler.AfterMessagesRemovedAsync(count);
        foreach (var messageIds in recordMessageIds)
        {
            _logsWriter.Log(new NotificationAcceptedLog(messageIds.From, messageIds.To));
        }
    }

    /// <summary>
    /// Returns null for Guid.Empty, so unbatched messages skip locking entirely.
    /// </summary>
    private SemaphoreSlim? GetBatchLock(Guid batchId)
    {
        if (batchId == Guid.Empty)
        {
            return null;
        }
        
        if (_batchesLocks.TryGetValue(batchId, out var batchSemaphore))
        {
            return batchSemaphore;
        }
        
        // If another thread added a semaphore for this id first, TryAdd does nothing and the
        // indexer returns that existing semaphore.
        _batchesLocks.TryAdd(batchId, new SemaphoreSlim(1, 1));
        return _batchesLocks[batchId];
    }

    private async Task SaveMessageAsync(NotificationMessageType notificationMessageType, INotificationDataDto notificationData, BatchInfo batchInfo, CancellationToken cancellationToken)
    {
        var batchLock = GetBatchLock(batchInfo.BatchId);
        if (batchLock is not null)
        {
            // The wait honours cancellationToken. A cancelled wait throws before the try block, so
            // Release is not called for a lock that was never taken.
            await batchLock.WaitAsync(cancellationToken);
        }
        
        try
        {
            var serializedNotificationData = JsonSerializer.Serialize(notificationData);
            
            // Each message gets a fresh Guid as its MessageId. The item carries both the DTO and
            // its JSON text, and the JSON text is what the created-log entry records.
            var messageItem = new NotificationMessageItem(
                Guid.NewGuid(),
                notificationMessageType,
                notificationData,
                serializedNotificationData,
                batchInfo);
            
            await _notificationMessageQueue.EnqueueAsync(messageItem, cancellationToken);
        
            _logsWriter.Log(new NotificationCreatedLog(messageItem.MessageId, messageItem.SerializedNotificationData));
        }
        finally
        {
            // Releases inside finally, so a serialization or enqueue failure does not leave the
            // batch locked.
            batchLock?.Release();
        }
    }

    /// <summary>
    /// Records implementing IBatchRecord supply their Batch and Last values. Any other record gets
    /// BatchInfo.Empty after a warning that names its type, its class name, the collection and the
    /// message type.
    /// </summary>
    private BatchInfo GetBatchInfo(IRecord record, ICollection collection, NotificationMessageType messageType)
    {
        if (record is IBatchRecord batchRecord)
        {
            return new BatchInfo(batchRecord.Batch, batchRecord.Last);
        }

        // The class name is looked up in the collector's ClassPool by record.Key.Class, only on
        // this fallback path.
        var cls = _collectorAccessor.Get().ClassPool[record.Key.Class];
        
        _logger.LogWarning($"Record {record.GetType()} ({cls.Name}) from collection {collection.Name} and message type {messageType.ToString()} doesn't implement {nameof(IBatchRecord)}");
        
        return BatchInfo.Empty;
    }

    public async Task SaveRecordCreatedMessageAsync(ITask task, ICollection collection, IRecord record, CancellationToken cancellationToken)
    {
        var messageType = NotificationMessageType.RecordCreated;
        
        var recordMessage = new RecordEventDto()
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name,
            Record = record.ConvertToDto(_logger)
        };

        // Created and updated messages take batch info from the record, so records of one batch
        // are enqueued one at a time.
        var batchInfo = GetBatchInfo(record, collection, messageType);
        
        await SaveMessageAsync(messageType, recordMessage, batchInfo, cancellationToken);
    }

    public async Task SaveRecordUpdatedMessageAsync(ITask task, ICollection collection, IRecord record, CancellationToken cancellationToken)
    {
        var messageType = NotificationMessageType.RecordUpdated;

        var recordMessage = new RecordEventDto()
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name,
            Record = record.ConvertToDto(_logger)
        };
        
        var batchInfo = GetBatchInfo(record, collection, messageType);
        
        await SaveMessageAsync(messageType, recordMessage, batchInfo, cancellationToken);
    }

    public async Task SaveRecordDeletedMessageAsync(ITask task, ICollection collection, IRecord record, CancellationToken cancellationToken)
    {
        var recordMessage = new RecordEventDto()
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name,
            Record = record.ConvertToDto(_logger)
        };
        
        // Deletion messages always use BatchInfo.Empty, so they never wait on a batch lock.
        await SaveMessageAsync(NotificationMessageType.RecordDeleted, recordMessage, BatchInfo.Empty, cancellationToken);
    }

    public async Task SaveCollectionStartedMessageAsync(ITask task, ICollection collection, CancellationToken cancellationToken)
    {
        var startedMessage = new CollectionEventDto()
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name
        };
        
        await SaveMessageAsync(NotificationMessageType.CollectingStarted, startedMessage, BatchInfo.Empty, cancellationToken);
    }

    public async Task SaveCollectionCompletedMessageAsync(ITask task, ICollection collection, CancellationToken cancellationToken)
    {
        var completedMessage = new CollectionEventDto()
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name
        };
        
        await SaveMessageAsync(NotificationMessageType.CollectingCompleted, completedMessage, BatchInfo.Empty, cancellationToken);
    }

    public async Task SaveCollectionMigratedMessageAsync(ITask task, ICollection collection, Guid to, CancellationToken cancellationToken)
    {
        var migratedMessage = new MigrationEventDto
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name,
            To = to
        };
        
        await SaveMessageAsync(NotificationMessageType.CollectionMigrated, migratedMessage, BatchInfo.Empty, cancellationToken);
    }

    public async Task SaveCollectionStateMessageAsync(ITask task, ICollection collection, ECollectionState state,
        string? description, CancellationToken cancellationToken)
    {
        // A null description leaves Description null rather than producing an empty
        // DescriptionDto.
        var stateMessage = new CollectionStateEventDto
        {
            CollectionId = collection.Id,
            CollectionName = collection.Name,
            TaskId = task.Id,
            TaskName = task.Name,
            State = state,
            Description = description != null ? new DescriptionDto { Description = description } : null
        };
        
        await SaveMessageAsync(NotificationMessageType.CollectionStateChanged, stateMessage, BatchInfo.Empty, cancellationToken);
    }

    public async Task SaveTaskStateMessageAsync(ITask task, ETaskState state, string? description, CancellationToken cancellationToken)
    {
        var stateMessage = new TaskStateEventDto
        {
            TaskId = task.Id,
            TaskName = task.Name,
            State = state,
            Description = description != null ? new DescriptionDto { Description = description } : null
        };
        
        await SaveMessageAsync(NotificationMessageType.TaskStateChanged, stateMessage, BatchInfo.Empty, cancellationToken);
    }

    /// <summary>
    /// Disposing the service disposes the queue it was given.
    /// </summary>
    public void Dispose()
    {
        _notificationMessageQueue.Dispose();
    }
}
