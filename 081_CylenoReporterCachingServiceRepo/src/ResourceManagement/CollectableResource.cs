/*
 * Runs one background collection into a context and later releases it, tracking the state as None,
 * Collecting, then Ready, Canceled or Error, or Deleted after disposal. CollectResource starts the
 * collection once, WaitCollectReady awaits it, and DisposeAsync cancels it, waits for it and then
 * runs the release. The _sync lock guards the running task and the state, which Collect and
 * DisposeAsync both write.
 */
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Interfaces;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

/// <summary>
/// A resource whose context is filled by a collect function that runs in the background once collection is
/// requested, and emptied by a release function when the resource is disposed. Without a time tracker of its
/// own, it keeps its creation and renewal times itself.
/// </summary>
public class CollectableResource<TContext> : ICollectableResource<TContext>
    where TContext : class
{
    private readonly Func<TContext, CancellationToken, Task> _collect;
    private readonly Func<TContext, CancellationToken, Task> _release;
    private readonly TContext _context;
    /// <summary>
    /// True only when the constructor created the tracker; a tracker passed in, such as a parent
    /// collection's, is not disposed here.
    /// </summary>
    private readonly bool _ownsTimeTracker;
    /// <summary>
    /// Cancelled only by DisposeAsync; the collection runs under this token rather than any
    /// caller's token.
    /// </summary>
    private readonly CancellationTokenSource _cancellation = new();
    private readonly object _sync = new();
    private Task? _collection;
    private CollectionResult _result = new(ResourceStatus.None);
    /// <summary>
    /// Set from 0 to 1 once by Interlocked in DisposeAsync.
    /// </summary>
    private int _disposed;

    public CollectableResource(Guid scopeId, Guid resourceId, Func<TContext, CancellationToken, Task> collect,
        Func<TContext, CancellationToken, Task> release, TContext context, ResourceTimeTracker? timeTracker)
    {
        ScopeId = scopeId;
        ResourceId = resourceId;
        _collect = collect;
        _release = release;
        _context = context;
        _ownsTimeTracker = timeTracker == null;
        TimeTracker = timeTracker ?? new ResourceTimeTracker();
    }

    public Guid ScopeId { get; }
    public Guid ResourceId { get; }
    public TimeSpan Created => TimeTracker.Created;
    public TimeSpan Renewed => TimeTracker.Renewed;
    protected ResourceTimeTracker TimeTracker { get; }

    public virtual IReadOnlyCollection<ICollectableResource<TContext>> ResourcesCollection => Array.Empty<ICollectableResource<TContext>>();

    /// <summary>
    /// A single resource has no nested resources, so this returns null for any id.
    /// </summary>
    public virtual ICollectableResource<TContext> GetNestedResource(Guid resourceId) => null!;

    public TContext GetContext() => _context;

    public void Extend() => TimeTracker.Extend();

    public Task<IResourceCollectionResult> GetCollectionResult()
    {
        lock (_sync)
        {
            return Task.FromResult<IResourceCollectionResult>(_result);
        }
    }

    /// <summary>
    /// Starts the collection on the first call and gives the state it is in; later calls only give the state.
    /// </summary>
    public Task<IResourceCollectionResult> CollectResource(CancellationToken cancellationToken)
    {
        lock (_sync)
        {
            // A disposed resource is Deleted rather than None, so it never starts collecting; the
            // caller's token is not passed on, so only disposal can stop a running collection.
            if (_collection == null && _result.Status == ResourceStatus.None)
            {
                _result = new CollectionResult(ResourceStatus.Collecting);
                // Task.Run returns before the collection finishes, so the state returned is
                // normally Collecting.
                _collection = Task.Run(Collect);
            }
        }
        return GetCollectionResult();
    }

    public async Task<IResourceCollectionResult> WaitCollectReady(CancellationToken cancellationToken)
    {
        Task? collection;
        lock (_sync)
        {
            collection = _collection;
        }
        if (collection != null)
        {
            // The caller's token only ends this wait, with OperationCanceledException; Collect
            // catches every exception, so the awaited task itself does not fault.
            await collection.WaitAsync(cancellationToken);
        }
        return await GetCollectionResult();
    }

    /// <summary>
    /// Stops a running collection, then releases what the collection made. The resource ends up Deleted.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _disposed, 1) == 1)
        {
            return;
        }

        Task? collection;
        lock (_sync)
        {
            collection = _collection;
            // Writing Deleted before cancelling makes Collect keep Deleted instead of recording
            // Canceled or Error.
            _result = new CollectionResult(ResourceStatus.Deleted);
        }
        await _cancellation.CancelAsync();
        try
        {
            if (collection != null)
            {
                // The collect function finishes before release starts; a resource that never began
                // collecting skips release.
                await collection;
                await ReleaseAsync(_context, CancellationToken.None);
            }
        }
        finally
        {
            _cancellation.Dispose();
            if (_ownsTimeTracker)
            {
                TimeTracker.Dispose();
            }
        }
    }

    protected virtual Task CollectAsync(TContext context, CancellationToken cancellationToken) => _collect(context, cancellationToken);

    protected virtual Task ReleaseAsync(TContext context, CancellationToken cancellationToken) => _release(context, cancellationToken);

    private async Task Collect()
    {
        CollectionResult result;
        try
        {
            await CollectAsync(_context, _cancellation.Token);
            result = new CollectionResult(ResourceStatus.Ready);
        }
        catch (OperationCanceledException ex) when (_cancellation.IsCancellationRequested)
        {
            result = new CollectionResult(ResourceStatus.Canceled, ex);
        }
        catch (Exception ex)
        {
            result = new CollectionResult(ResourceStatus.Error, ex);
        }

        lock (_sync)
        {
            // A resource disposed meanwhile stays Deleted.
            if (_result.Status == ResourceStatus.Collecting)
            {
                _result = result;
            }
        }
    }
}
