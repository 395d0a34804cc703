/*
 * Declares two asynchronous calls: saving single notification messages to the cache, and flushing
 * a batch identified by a Guid.
 */
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

namespace MelneRio.Agent.DataCollectionService.CacheDb;

public interface INotificationMessageCacheSaver
{
    Task SaveAsync(NotificationMessageItem notification, CancellationToken cancellationToken = default);
    Task FlushBatchAsync(Guid batchId, CancellationToken cancellationToken = default);
}
