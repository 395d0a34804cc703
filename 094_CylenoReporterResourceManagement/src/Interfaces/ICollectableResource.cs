/*
 * Describes a resource collected asynchronously within a scope, with nested resources looked up by
 * id, a status-and-exception result, and timestamps that Extend refreshes.
 */
namespace Cyleno.Reporter.ResourceManagement.Interfaces;

using Enums;

/// <summary>
/// TContext is covariant, so a resource with a derived context can stand in for one with a base
/// context.
/// </summary>
public interface ICollectableResource<out TContext> : IAsyncDisposable
    where TContext : class
{
    Guid ScopeId { get; }
    Guid ResourceId { get; }
    TimeSpan Created { get; }
    TimeSpan Renewed { get; }

    IReadOnlyCollection<ICollectableResource<TContext>> ResourcesCollection { get; }

    Task<IResourceCollectionResult> GetCollectionResult();
    Task<IResourceCollectionResult> CollectResource(CancellationToken cancellationToken);
    Task<IResourceCollectionResult> WaitCollectReady(CancellationToken cancellationToken);
    ICollectableResource<TContext> GetNestedResource(Guid resourceId);
    TContext GetContext();

    void Extend();
}

public interface IResourceCollectionResult
{
    ResourceStatus Status { get; }
    Exception? Exception { get; }
}
