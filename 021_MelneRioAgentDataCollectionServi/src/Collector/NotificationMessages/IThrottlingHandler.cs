/*
 * Declares throttling hooks: initialization, forced disabling, an awaited call before a message is
 * added, and calls after a given count is added or removed.
 */
namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public interface IThrottlingHandler
{
    Task InitAsync();
    void ForcedDisableThrottling();
    Task BeforeMessageAddedAsync(CancellationToken cancellationToken = default);
    Task AfterMessagesAddedAsync(int count, CancellationToken cancellationToken = default);
    Task AfterMessagesRemovedAsync(int count);
}
