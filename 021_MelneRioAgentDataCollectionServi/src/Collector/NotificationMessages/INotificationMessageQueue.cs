/*
 * Declares asynchronous, cancellable initialization and enqueueing of notification items, plus
 * nullable properties exposing the last saved numeric id and the last saved message Guid.
 */
namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

/// <summary>
/// Queue-like interface for scalable notification processing
/// </summary>
public interface INotificationMessageQueue : IDisposable
{
    Task InitAsync(CancellationToken cancellationToken);
    Task EnqueueAsync(NotificationMessageItem item, CancellationToken cancellationToken);
    long? LastSavedSavedId { get; }
    Guid? LastSavedMessageId { get; }
}
