/*
 * Resources are reached by key or by id, created on a miss through a supplied factory, and
 * released singly, by scope or all together.
 */
namespace Cyleno.Reporter.ResourceManagement.Interfaces;

/// <summary>
/// Represents a storage for collectable resources.
/// </summary>
public interface ICollectableResourceStorage<in TKey, TContext>
    where TContext : class
    where TKey : class, IEquatable<TKey>
{
    /// <summary>
    /// Because the resource comes from a factory, an implementation can build it only when the key
    /// is absent.
    /// </summary>
    Task<ICollectableResource<TContext>> GetResourceOrCreate(
        TKey resourceKey, Func<Task<ICollectableResource<TContext>>> resourceSource);

    Task<ICollectableResource<TContext>?> GetResource(TKey resourceKey);
    Task<ICollectableResource<TContext>?> GetResource(Guid resourceId);

    /// <summary>
    /// Releasing by key hands back the released resource, or null; releasing by id returns nothing.
    /// </summary>
    Task<ICollectableResource<TContext>?> ReleaseResource(TKey resourceKey);

    IAsyncEnumerable<ICollectableResource<TContext>> GetResourceScope(Guid resourceScope);
    Task ReleaseResource(Guid resourceId);
    Task ReleaseResourceScope(Guid scopeId);
    Task ReleaseAllResources();
}
