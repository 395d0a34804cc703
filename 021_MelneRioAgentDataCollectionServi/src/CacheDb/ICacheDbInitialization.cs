/*
 * Declares one asynchronous, cancellable InitAsync step for initializing the cache database.
 */
namespace MelneRio.Agent.DataCollectionService.CacheDb;

public interface ICacheDbInitialization
{
    Task InitAsync(CancellationToken cancellationToken);
}
