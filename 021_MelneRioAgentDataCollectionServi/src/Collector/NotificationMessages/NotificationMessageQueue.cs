/*
 * Stores incoming notification messages in a local cache and then moves them in batches into the
 * main database on one background loop. Producers call EnqueueAsync, which waits until the
 * database is available, applies throttling, takes a slot from a bounded semaphore, saves the item
 * to the cache with retries and then queues it. InitAsync starts the loop and replays the cached
 * messages into the queue, so it must run before queued items are processed. The loop waits for
 * data, gives a small batch time to grow, drops repeated record contents, saves the batch with
 * retries and records the last saved ids. The two events and the semaphore are the state shared
 * between producers and the loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.DataCollectionService.CacheDb;
using MelneRio.Agent.DataCollectionService.CacheDb.Repositories;
using MelneRio.Agent.DataCollectionService.EF.Repositories;
using MelneRio.Agent.DataCollectionService.EF.Vacuum;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;

// ReSharper disable InconsistentlySynchronizedField

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages
{
    public class NotificationMessageQueue : INotificationMessageQueue, IDisposable
    {
        private readonly IThrottlingHandler _throttlingHandler;
        private readonly INotificationMessageRepository _repository;
        private readonly INotificationMessageCacheRepository _cacheRepository;
        private readonly INotificationMessageCacheSaver _cacheSaver;
        private readonly IDbVacuumManager _dbVacuumManager;
        private readonly IOptions<DataCollectionServiceConfig> _options;
        private readonly ILogger<NotificationMessageQueue> _logger;

        /// <summary>
        /// Cancelled only by Dispose, which ends the workflow loop.
        /// </summary>
        private readonly CancellationTokenSource _cts = new();
        private readonly ConcurrentQueue<NotificationMessageItem> _queue = new();
        /// <summary>
        /// Bounds the items that are being cached or waiting in the queue: a slot is taken before
        /// an item is saved to the cache and given back when it is dequeued or when its enqueue
        /// fails.
        /// </summary>
        private readonly SemaphoreSlim _queueSizeSemaphore;
        /// <summary>
        /// Starts set; SaveToDatabaseWithRetries resets it while saves fail, and EnqueueAsync
        /// blocks on it.
        /// </summary>
        private readonly ManualResetEventSlim _databaseAvailableEvent = new(true);
        /// <summary>
        /// Set whenever items are queued and reset by the workflow once the queue is empty, so the
        /// loop sleeps instead of spinning.
        /// </summary>
        private readonly ManualResetEventSlim _dataAvailableEvent = new(false);
        /// <summary>
        /// Maps a record key to the SHA-256 of the last dequeued data for that key. Every entry has
        /// size 1, so SizeLimit counts entries, and the sliding expiration drops keys that stop
        /// appearing.
        /// </summary>
        private readonly MemoryCache _recordsHash;
        private readonly MemoryCacheEntryOptions _recordsHashOptions;
        /// <summary>
        /// Used only from the workflow loop, through DequeueNotificationAsync.
        /// </summary>
        private readonly SHA256 _sha256;

        public NotificationMessageQueue(
            IThrottlingHandler throttlingHandler,
            INotificationMessageRepository repository,
            INotificationMessageCacheSaver cacheSaver,
            INotificationMessageCacheRepository cacheRepository,
            IDbVacuumManager dbVacuumManager,
            IOptions<DataCollectionServiceConfig> options,
            ILogger<NotificationMessageQueue> logger)
        {
            _throttlingHandler = throttlingHandler;
            _repository = repository;
            _cacheSaver = cacheSaver;
            _cacheRepository = cacheRepository;
            _dbVacuumManager = dbVacuumManager;
            _options = options;
            _logger = logger;
            _queueSizeSemaphore = new SemaphoreSlim(options.Value.NotificationMessagesQueueSize, options.Value.NotificationMessagesQueueSize);
            _recordsHash = new MemoryCache(new MemoryCacheOptions
            {
                SizeLimit = options.Value.RecordsHashCacheLimit,
                ExpirationScanFrequency = TimeSpan.FromSeconds(30)
            });
            _recordsHashOptions = new MemoryCacheEntryOptions
            {
                Size = 1,
                SlidingExpiration = TimeSpan.FromSeconds(options.Value.RecordsHashCacheExpirationSeconds)
            };
            _sha256 = SHA256.Create();
        }

        /// <summary>
        /// Ordinal of the newest saved message, worked out in SaveToMainDatabase; null until a
        /// lookup succeeds.
        /// </summary>
        public long? LastSavedSavedId { get; private set; }
        public Guid? LastSavedMessageId { get; private set; }

        public async Task InitAsync(CancellationToken cancellationToken)
        {
            _logger.LogInformation("Initializing notification message queue");

            try
            {
                // The event is set first, so the loop's first pass runs even if the cache is
                // empty; it then finds nothing and resets the event.
                _dataAvailableEvent.Set();
                // Not awaited: the loop runs for the life of the object, and it has to run during
                // the replay below so that dequeuing frees slots when the cache holds more
                // messages than the queue size.
                Task.Run(Workflow);
                await EnqueueCacheMessagesAsync(cancellationToken);

                _logger.LogInformation("Finished initialization of the notification message queue");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to initialize notification message queue");
                throw;
            }
        }

        private async Task EnqueueCacheMessagesAsync(CancellationToken cancellationToken)
        {
            _logger.Information("Enqueueing notification messages from the cache...");
            var enqueuedAmount = 0;

            await foreach (var item in _cacheRepository.GetNotificationMessagesAsync(cancellationToken))
            {
#pragma warning disable VC1003
                // Blocks while the queue is full until the workflow dequeues something.
                await _queueSizeSemaphore.WaitAsync(cancellationToken);
#pragma warning restore VC1003
                _queue.Enqueue(item);
                // Wakes the workflow loop, which may have emptied the queue and begun waiting.
                _dataAvailableEvent.Set();

                enqueuedAmount++;
            }

            _logger.Information($"Enqueued {enqueuedAmount} notification messages from the cache");
        }

        public async Task EnqueueAsync(NotificationMessageItem item, CancellationToken cancellationToken)
        {
            try
            {
                if (!_databaseAvailableEvent.IsSet)
                {
                    _logger.LogWarning(@"Database is in the ""unavailable"" mode, waiting for it to become available...");
                }

                // A blocking wait, not an async one, that holds the caller until no save is
                // retrying or until the token is cancelled.
                _databaseAvailableEvent.Wait(cancellationToken);

                await _throttlingHandler.BeforeMessageAddedAsync(cancellationToken);

                await _queueSizeSemaphore.WaitAsync("Adding new message to the NotificationMessageQueue", _logger, cancellationToken);

                try
                {
                    // Gives the vacuum manager the current queue length before the new item is
                    // added.
                    await _dbVacuumManager.BeforeNotificationEnqueueAsync(_queue.Count, cancellationToken);

                    // The item goes into the local cache before it is queued, so a crash after this
                    // point loses nothing. This call returns once the save succeeds, or throws once the
                    // caller's token is cancelled.
                    await SaveToDatabaseWithRetries(() => _cacheSaver.SaveAsync(item, cancellationToken), cancellationToken);
                }
                catch
                {
                    // The item is not queued, so its slot is given back.
                    _queueSizeSemaphore.Release();
                    throw;
                }

                // Queued only after the cache save succeeded, so every queued item also exists in
                // the cache.
                _queue.Enqueue(item);

                if (!_dataAvailableEvent.IsSet)
                {
                    _logger.Information("Added item to the notification messages queue, switching to the processing mode");

                    _dataAvailableEvent.Set();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to enqueue notification to the queue");
                throw;
            }
        }

        private async Task Workflow()
        {
            _logger.Information("Starting notification message queue workflow");
            var sw = new Stopwatch();

            // An exception from an iteration is logged and the loop goes on; once _cts is
            // cancelled, the next check of this condition ends it.
            while (!_cts.IsCancellationRequested)
            {
                try
                {
                    if (_queue.IsEmpty)
                    {
                        _logger.Information("Waiting for new notifications...");
                        _dataAvailableEvent.Wait(_cts.Token);
                        _logger.Information("New notifications found, saving them");
                    }

                    // With fewer items than the eligible batch size, the loop waits one timeout so
                    // more can arrive and then takes whatever is there. For example, with an
                    // eligible size of 100 and 10 items queued, it waits the timeout once and
                    // saves the items it then finds.
                    if (_queue.Count < _options.Value.NotificationMessagesQueueEligibleBatchSize)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(_options.Value.NotificationMessagesQueueEligibleBatchTimeoutSeconds), _cts.Token);
                        _logger.LogDebug($"Waited for the eligible batch size, queue size is {_queue.Count}");
                    }

                    // Can be empty when every dequeued item was a repeat.
                    var batch = await DequeueBatch();

                    if (batch.Count > 0)
                    {
                        // The stopwatch times only the save and is reset after each batch.
                        sw.Start();

                        await SaveToMainDatabase(batch);

                        _logger.Information($"Batch with {batch.Count} records saved in {sw.ElapsedMilliseconds} ms with lastId {LastSavedSavedId}. {GetBatchDescription(batch)}");

                        sw.Reset();

                        // Throttling is told how many items were actually saved, not counting the
                        // dropped repeats.
                        await _throttlingHandler.AfterMessagesAddedAsync(batch.Count, _cts.Token);
                    }

                    if (_queue.IsEmpty)
                    {
                        _logger.Information("Notification messages queue is empty, switching to the waiting mode");
                        _dataAvailableEvent.Reset();
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to process notification messages workflow iteration");
                }
            }

            _logger.Information("Stopped notification message queue workflow");
        }

        /// <summary>
        /// Takes items until the maximum batch size is reached or the queue runs dry. Dropped
        /// repeats do not count toward the size, so one call can dequeue more items than the batch
        /// holds.
        /// </summary>
        private async Task<List<NotificationMessageItem>> DequeueBatch()
        {
            var batch = new List<NotificationMessageItem>();

            while (batch.Count < _options.Value.NotificationMessagesQueueMaxBatchSize && !_queue.IsEmpty)
            {
                var item = await DequeueNotificationAsync();

                if (item != null)
                {
                    batch.Add(item);
                }
            }

            return batch;
        }

        private async Task<NotificationMessageItem> DequeueNotificationAsync()
        {
            if (!_queue.TryDequeue(out var item))
            {
                return null;
            }

            await _dbVacuumManager.AfterNotificationDequeueAsync(_queue.Count, _cts.Token);

            // The slot is freed on dequeue, before the batch is saved, so producers can add to the
            // queue during a slow save.
            _queueSizeSemaphore.Release();

            var hashKey = item.RecordKey;

            // Items without a record key are never treated as repeats.
            if (hashKey != null)
            {
                var hash = _sha256.ComputeHash(Encoding.UTF8.GetBytes(item.SerializedNotificationData));

                _recordsHash.TryGetValue(hashKey, out var previousHash);
                // The new hash is stored even for a repeat, which renews its sliding expiration.
                // Only the last hash per key is kept: data x, x, y, x for one key keeps the first
                // x, drops the second, keeps y and keeps the last x.
                _recordsHash.Set(hashKey, hash, _recordsHashOptions);

                if (previousHash is byte[] previousHashBytes && hash.SequenceEqual(previousHashBytes))
                {
                    return null;
                }
            }

            return item;
        }

        private async Task SaveToMainDatabase(List<NotificationMessageItem> batch)
        {
            // No token is passed, so these retries go on until the save succeeds.
            await SaveToDatabaseWithRetries(async () =>
            {
                _logger.LogDebug($"Saving to the database notification batch with {batch.Count} items");
                await _repository.SaveAsync(batch);
                LastSavedMessageId = batch.Last().MessageId;
                // Here + binds tighter than ??. A known value grows by the batch size, so 500 with
                // a batch of 20 gives 520. A null value makes the sum null, and the ordinal is
                // then looked up from the last saved message; if that lookup finds nothing, it
                // stays null and the next batch tries again.
                LastSavedSavedId = LastSavedSavedId + batch.Count ?? (await _repository.FindAsync(LastSavedMessageId.Value))?.MessageOrdinalId;
                _logger.LogDebug($"Notification batch with {batch.Count} items saved to the database");
            });
        }

        /// <summary>
        /// Counts only items whose data is a RecordEventDto with a collection name, grouped by name
        /// and message type into parts such as "A: (3 T)".
        /// </summary>
        private string GetBatchDescription(List<NotificationMessageItem> batch)
        {
            var counts = batch
                .Select(x => new
                {
                    CollectionName = (x.NotificationData as RecordEventDto)?.CollectionName,
                    x.NotificationMessageType,
                })
                .Where(x => x.CollectionName != null)
                .GroupBy(x => x)
                .Select(x => $"{x.Key.CollectionName}: ({x.Count()} {x.Key.NotificationMessageType})");

            return string.Join(", ", counts);
        }

        /// <summary>
        /// Retries every 5 seconds until the save succeeds or the caller's token is cancelled. While
        /// it retries, the database is marked unavailable, which blocks EnqueueAsync.
        /// </summary>
        private async Task SaveToDatabaseWithRetries(Func<Task> action, CancellationToken cancellationToken = default)
        {
            // The count is used only in the log message.
            var retryCount = 1;

            while (true)
            {
                try
                {
                    await action();

                    if (!_databaseAvailableEvent.IsSet)
                    {
                        _logger.LogInformation("Switching to the \"database available\" mode");

                        _databaseAvailableEvent.Set();
                    }

                    return;
                }
                catch (Exception e) when (!cancellationToken.IsCancellationRequested)
                {
                    _logger.Error(e, $@"Failed to save to the database (attempt {retryCount}), retrying...");

                    if (_databaseAvailableEvent.IsSet)
                    {
                        _logger.LogInformation("Switching to the \"database unavailable\" mode");

                        _databaseAvailableEvent.Reset();
                    }

                    // This delay takes no token, so a cancelled caller is noticed only after the
                    // next attempt fails.
                    await Task.Delay(TimeSpan.FromSeconds(5));
                }
                catch
                {
                    // The caller gave up, so its retries end here and other producers no longer
                    // wait for them.
                    _databaseAvailableEvent.Set();
                    throw;
                }

                retryCount++;
            }
        }

        public void Dispose()
        {
            // Stops the workflow loop; the events and the semaphore are left as they are.
            _cts.Cancel();
            _sha256.Dispose();
        }
    }
}
