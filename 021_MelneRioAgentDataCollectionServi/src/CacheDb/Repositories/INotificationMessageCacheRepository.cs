/*
 * Declares asynchronous cache storage for notification messages: bulk saving of many items,
 * removal keyed by one message Guid with an int result, reading, and counting, each with an
 * optional cancellation token.
 */
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

namespace MelneRio.Agent.DataCollectionService.CacheDb.Repositories;

public interface INotificationMessageCacheRepository
{
    Task SaveAsync(IEnumerable<NotificationMessageItem> notifications, CancellationToken cancellationToken = default);
    Task<int> RemoveNotificationAndAllBeforeAsync(Guid messageId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Yields items one at a time as an IAsyncEnumerable rather than returning a loaded list.
    /// </summary>
    IAsyncEnumerable<NotificationMessageItem> GetNotificationMessagesAsync(CancellationToken cancellationToken = default);
    Task<int> CountAsync(CancellationToken cancellationToken = default);
}
