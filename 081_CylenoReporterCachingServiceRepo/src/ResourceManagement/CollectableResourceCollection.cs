using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Interfaces;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

/// <summary>
/// A resource made of nested resources: collecting it takes the nested resources one by one from the factory
/// (each shares this resource's time tracker), starts each one's collection and waits until all are done. A
/// nested resource that fails keeps its own failed state; the collection itself fails only when the factory
/// throws. Disposing it disposes the nested resources, then calls the release function.
/// </summary>
public class CollectableResourceCollection<TContext> : CollectableResource<TContext>
    where TContext : class
{
    private readonly Func<ResourceTimeTracker?, CancellationToken, IAsyncEnumerable<ICollectableResource<TContext>>> _createResources;
    private readonly Func<TContext, IReadOnlyCollection<ICollectableResource<TContext>>, CancellationToken, Task> _releaseCollection;
    private readonly List<ICollectableResource<TContext>> _resources = new();

    public CollectableResourceCollection(Guid scopeId, Guid resourceId,
        Func<ResourceTimeTracker?, CancellationToken, IAsyncEnumerable<ICollectableResource<TContext>>> createResources,
        Func<TContext, IReadOnlyCollection<ICollectableResource<TContext>>, CancellationToken, Task> release,
        TContext context)
        : base(scopeId, resourceId, null!, null!, context, null)
    {
        _createResources = createResources;
        _releaseCollection = release;
    }

    public override IReadOnlyCollection<ICollectableResource<TContext>> ResourcesCollection
    {
        get
        {
            lock (_resources)
            {
                return _resources.ToArray();
            }
        }
    }

    public override ICollectableResource<TContext> GetNestedResource(Guid resourceId) =>
        ResourcesCollection.FirstOrDefault(r => r.ResourceId == resourceId)!;

    protected override async Task CollectAsync(TContext context, CancellationToken cancellationToken)
    {
        await foreach (var resource in _createResources(TimeTracker, cancellationToken).WithCancellation(cancellationToken))
        {
            lock (_resources)
            {
                _resources.Add(resource);
            }
            await resource.CollectResource(cancellationToken);
        }

        foreach (var resource in ResourcesCollection)
        {
            await resource.WaitCollectReady(cancellationToken);
        }
    }

    protected override async Task ReleaseAsync(TContext context, CancellationToken cancellationToken)
    {
        var resources = ResourcesCollection;
        foreach (var resource in resources)
        {
            await resource.DisposeAsync();
        }
        await _releaseCollection(context, resources, cancellationToken);
    }
}
