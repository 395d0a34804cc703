/*
 * Buffers notification messages in memory per batch id and writes them to the cache repository
 * when their batch is flushed; a notification without a batch id is written to the repository at
 * once. SaveAsync appends each item to its batch's shared list under a lock on that list, and a
 * notification marked finished starts a flush. FlushBatchAsync runs one flush per batch at a time
 * and keeps saving unsaved items until none remain, then sets FlushTime; later items for that
 * batch skip the buffer. A background loop started by the constructor removes flushed batches
 * every 30 seconds and force-flushes batches older than five minutes.
 */
using System.Collections.Concurrent;
using System.Text;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.CacheDb.Repositories;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

namespace MelneRio.Agent.DataCollectionService.CacheDb
{
    public class NotificationMessageCacheSaver : INotificationMessageCacheSaver
    {
        private readonly INotificationMessageCacheRepository _cacheRepository;
        private readonly ILogger<NotificationMessageCacheSaver> _logger;
        private readonly ICollectorAccessor _collectorAccessor;
        /// <summary>
        /// Maps a batch id to its buffered items; entries are added by SaveAsync and removed only
        /// by the cleanup loop once flushed.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Batch> _batches = [];

        public NotificationMessageCacheSaver(
            INotificationMessageCacheRepository cacheRepository,
            ICollectorAccessor collectorAccessor,
            ILogger<NotificationMessageCacheSaver> logger)
        {
            _cacheRepository = cacheRepository;
            _collectorAccessor = collectorAccessor;
            _logger = logger;

            // Fire-and-forget: the cleanup loop has no exit condition and is not awaited.
            Task.Run(CleanFlushedBatchesAsync);
        }

        public async Task SaveAsync(
            NotificationMessageItem notification,
            CancellationToken cancellationToken = default)
        {
            try
            {
                // An empty BatchId means the sender gave no batch, so buffering is skipped.
                if (notification.BatchInfo.BatchId == Guid.Empty)
                {
                    // Don't use cache if batch info was not provided
                    await _cacheRepository.SaveAsync([notification], cancellationToken);
                    return;
                }

                if (!_batches.ContainsKey(notification.BatchInfo.BatchId))
                {
                    // If two callers race here, TryAdd keeps only one Batch, and both then read
                    // that same instance below.
                    _batches.TryAdd(notification.BatchInfo.BatchId, new Batch());
                }

                var batch = _batches[notification.BatchInfo.BatchId];
                bool flushed;
                // The flushed check and the add share the lock that FlushBatchAsync holds when it
                // sets FlushTime, so each item is either seen by the final drain or sent down the
                // direct-save path.
                lock (batch.Notifications)
                {
                    flushed = batch.IsFlushed;
                    if (!flushed)
                    {
                        batch.Notifications.Add(notification);
                    }
                }

                if (flushed)
                {
                    // If the batch was flushed, save record directly to the db.
                    // This may happen if the collector sent batch info, but then
                    // will attempt to send some more notifications for the same batch,
                    // even though the batch was already marked as finished.
                    StringBuilder description = new StringBuilder();
                    // Only record events get a description; for other payloads the warning shows
                    // an empty description.
                    if (notification.NotificationData is Interface.Collector.Dto.Events.RecordEventDto recordEvent)
                    {
                        var classInfo = recordEvent.Record?.Key?.Class != null
                            ? _collectorAccessor.Get().ClassPool[recordEvent.Record.Key.Class]?.Name
                            : null;
                        description.Append($"from collection '{recordEvent.CollectionName}', class '{classInfo}' and data '{notification.SerializedNotificationData}'");
                    }

                    _logger.Warning($"Attempt to add notification {description} " +
                        $"to the flushed batch {notification.BatchInfo}. Saving this notification to the cache db immediately.");
                    await _cacheRepository.SaveAsync([notification], cancellationToken);
                    return;
                }

                // The list is a plain List shared by every caller with this BatchId, so the
                // notification was added to it above under a lock on the list.

                if (notification.BatchInfo.Finished)
                {
                    // TryFlushBatchAsync sees Finished set and flushes at once.
                    await TryFlushBatchAsync(notification.BatchInfo, cancellationToken);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to save notification to the batch {notification.BatchInfo}");
                // Rethrown after logging so the caller still sees the failure.
                throw;
            }
        }

        private async Task TryFlushBatchAsync(BatchInfo batchInfo, CancellationToken canelationToken = default)
        {
            // Flushes when the batch is marked finished, or when it is older than five minutes;
            // otherwise does nothing.
            if (!_batches.TryGetValue(batchInfo.BatchId, out var batch))
            {
                _logger.Warning($"Attempt to flush nonexistent batch {batchInfo.BatchId}");
                return;
            }

            if (batchInfo.Finished)
            {
                await FlushBatchAsync(batchInfo.BatchId, canelationToken);
                return;
            }

            // Example: a batch created six minutes ago gives a 6-minute span, which exceeds five,
            // so it is flushed.
            if (DateTime.Now - batch.CreationTime > TimeSpan.FromMinutes(5))
            {
                _logger.Warning($"Batch {batchInfo.BatchId} with {batch.Notifications.Count} items has not been finished for more than a 5 minutes. Flushing it anyway.");
                await FlushBatchAsync(batchInfo.BatchId, canelationToken);
            }
        }

        public async Task FlushBatchAsync(Guid batchId, CancellationToken cancellationToken = default)
        {
            if (!_batches.TryGetValue(batchId, out var batch))
            {
                _logger.Warning($"Attempt to flush nonexistent batch {batchId}");
                return;
            }

            // The one-slot semaphore keeps flushes of one batch in sequence, so SavedCount is read
            // only after any earlier flush has updated it and no item is saved twice.
            await batch.FlushLock.WaitAsync(cancellationToken);
            try
            {
                while (true)
                {
                    List<NotificationMessageItem> pending;
                    lock (batch.Notifications)
                    {
                        // Copies the unsaved tail under the lock, then saves outside it so
                        // SaveAsync callers are not blocked by the database write. Example: 3
                        // items with SavedCount 0 are saved and SavedCount becomes 3; if 2 more
                        // arrived meanwhile, the next pass saves those 2, and the pass after that
                        // finds none.
                        pending = batch.Notifications.Skip(batch.SavedCount).ToList();
                        if (pending.Count == 0)
                        {
                            // Set while the list is locked and fully saved, which marks the batch
                            // flushed for SaveAsync and the cleanup loop.
                            batch.FlushTime = DateTime.Now;
                            break;
                        }
                    }

                    await _cacheRepository.SaveAsync(pending, cancellationToken);
                    // If the save throws, SavedCount stays unchanged and FlushTime stays null, so
                    // a later flush retries the same items.
                    batch.SavedCount += pending.Count;
                }
                _logger.LogInformation($"Flushed batch {batchId} with {batch.Notifications.Count} records");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to flush batch {batchId}");
                throw;
            }
            finally
            {
                // Released in finally so a failed flush does not block later flushes of the batch.
                batch.FlushLock.Release();
            }
        }

        private async Task CleanFlushedBatchesAsync()
        {
            while (true)
            {
                try
                {
                    await Task.Delay(TimeSpan.FromSeconds(30));

                    // Iterates a snapshot so entries can be removed from the dictionary inside the
                    // loop.
                    var batches = _batches.ToList();
                    foreach (var (id, batch) in batches)
                    {
                        if (batch.IsFlushed)
                        {
                            // If batch was flushed, remove it from the batches dictionary
                            if (_batches.TryRemove(id, out _))
                            {
                                _logger.LogInformation($"Removed flushed records batch {id}");
                            }
                        }
                        else
                        {
                            // If batch was not flushed for some reason,
                            // log it and attempt to flush it
                            var timeElapsedFromCreation = DateTime.Now - batch.CreationTime;
                            if (timeElapsedFromCreation > TimeSpan.FromMinutes(5))
                            {
                                _logger.Warning($"Batch {id} with {batch.Notifications.Count} items has not been flushed for {timeElapsedFromCreation.Minutes} minutes");
                                // Finished is false, so TryFlushBatchAsync applies its own
                                // five-minute age rule, which already holds here.
                                await TryFlushBatchAsync(new BatchInfo(id, false));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Caught inside the loop so one failure does not stop cleanup; the next pass
                    // runs after the delay.
                    _logger.Error(ex, "Error while cleaning flushed batches");
                }
            }
        }

        /// <summary>
        /// Per-batch state; Notifications doubles as the lock object for reading and changing the
        /// list and the flushed state.
        /// </summary>
        private class Batch
        {
            public List<NotificationMessageItem> Notifications { get; } = [];
            public DateTime CreationTime { get; } = DateTime.Now;
            public DateTime? FlushTime { get; set; }
            /// <summary>
            /// Number of leading items in Notifications already written; changed only while
            /// FlushLock is held.
            /// </summary>
            public int SavedCount { get; set; }
            public SemaphoreSlim FlushLock { get; } = new(1, 1);
            public bool IsFlushed => FlushTime != null;
        }
    }
}
