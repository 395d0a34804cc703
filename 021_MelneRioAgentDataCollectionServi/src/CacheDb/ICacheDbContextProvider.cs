/*
 * Declares one parameterless Resolve method that returns a CacheDbContext instance.
 */
namespace MelneRio.Agent.DataCollectionService.CacheDb;

public interface ICacheDbContextProvider
{
    CacheDbContext Resolve();
}
