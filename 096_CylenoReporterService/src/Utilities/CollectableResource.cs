using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Interfaces;

namespace Cyleno.Reporter.Service.Utilities;

/// <summary>
/// A resource of the service's resource storages: its context, and the work that collects its content (run
/// once: a second caller of CollectResource finds it running and waits with WaitCollectReady); its nested
/// resources, and what is released with it.
/// </summary>
public sealed class CollectableResource<TContext> : ICollectableResource<TContext> where TContext : class
{
    private readonly TContext _context;
    private readonly Func<CancellationToken, Task> _collect;
    private readonly Func<ValueTask> _release;
    private readonly ResourceTimeTracker _time = new();
    private readonly ConcurrentDictionary<Guid, ICollectableResource<TContext>> _nested = new();
    private readonly CancellationTokenSource _disposed = new();
    private readonly object _lock = new();
    private Task<IResourceCollectionResult> _collection;

    public CollectableResource(Guid scopeId, Guid resourceId, TContext context, Func<CancellationToken, Task> collect, Func<ValueTask> release = null)
    {
        ScopeId = scopeId;
        ResourceId = resourceId;
        _context = context;
        _collect = collect;
        _release = release;
    }

    public Guid ScopeId { get; }

    public Guid ResourceId { get; }

    public TimeSpan Created => _time.Created;

    public TimeSpan Renewed => _time.Renewed;

    /// <summary>
    /// ConcurrentDictionary.Values is a snapshot taken at the call, so nested resources added later
    /// do not appear in a collection already returned.
    /// </summary>
    public IReadOnlyCollection<ICollectableResource<TContext>> ResourcesCollection => (IReadOnlyCollection<ICollectableResource<TContext>>)_nested.Values;

    /// <summary>
    /// A resource with the same ResourceId replaces the earlier one, and the replaced one is then
    /// no longer disposed with this resource.
    /// </summary>
    public void AddNested(ICollectableResource<TContext> resource) => _nested[resource.ResourceId] = resource;

    public Task<IResourceCollectionResult> GetCollectionResult()
    {
        lock (_lock)
        {
            // Disposal is checked first, so a disposed resource answers Deleted even when its
            // collection had finished.
            if (_disposed.IsCancellationRequested)
                return Task.FromResult<IResourceCollectionResult>(new CollectionResult(ResourceStatus.Deleted));
            if (_collection == null)
                return Task.FromResult<IResourceCollectionResult>(new CollectionResult(ResourceStatus.None));
            // Reading Result does not block here because IsCompleted is checked, and it does not
            // throw because Run turns every exception into a status.
            return Task.FromResult(_collection.IsCompleted ? _collection.Result : new CollectionResult(ResourceStatus.Collecting));
        }
    }

    /// <summary>Starts the collection; a collection already started answers Collecting (or its result, once done).</summary>
    public Task<IResourceCollectionResult> CollectResource(CancellationToken cancellationToken)
    {
        lock (_lock)
        {
            // A second caller gets the current state and its cancellation token is not used; the
            // first caller's token governs the whole collection.
            if (_collection != null)
                return GetCollectionResult();
            _collection = Run(cancellationToken);
            return _collection;
        }
    }

    public Task<IResourceCollectionResult> WaitCollectReady(CancellationToken cancellationToken)
    {
        lock (_lock)
            _collection ??= Run(cancellationToken);
        // Cancelling this token ends only the wait, not the collection other callers share.
        return _collection.WaitAsync(cancellationToken);
    }

    private async Task<IResourceCollectionResult> Run(CancellationToken cancellationToken)
    {
        // Yielding makes Run return before _collect starts, so the caller's lock is released
        // before any collecting work runs.
        await Task.Yield();
        // Disposal cancels a running collection as well as the caller's token.
        using var linked = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _disposed.Token);
        try
        {
            await _collect(linked.Token);
            return new CollectionResult(ResourceStatus.Ready);
        }
        catch (OperationCanceledException e)
        {
            return new CollectionResult(ResourceStatus.Canceled, e);
        }
        catch (Exception e)
        {
            return new CollectionResult(ResourceStatus.Error, e);
        }
    }

    public ICollectableResource<TContext> GetNestedResource(Guid resourceId)
        => _nested.TryGetValue(resourceId, out var nested) ? nested : throw new KeyNotFoundException($"Resource {ResourceId} has no nested resource {resourceId}");

    public TContext GetContext() => _context;

    public void Extend() => _time.Extend();

    public async ValueTask DisposeAsync()
    {
        if (_disposed.IsCancellationRequested)
            return;
        // Cancelling first makes GetCollectionResult answer Deleted and stops a running collection
        // before the nested resources and the release run.
        _disposed.Cancel();
        _time.Dispose();
        // Nested resources are disposed before this resource's own release.
        foreach (var nested in _nested.Values)
            await nested.DisposeAsync();
        if (_release != null)
            await _release();
    }
}
