/*
 * Declares one Resolve method that returns the cache database connection string.
 */
namespace MelneRio.Agent.DataCollectionService.CacheDb;

public interface ICacheDbConnectionStringProvider
{
    string Resolve();
}
