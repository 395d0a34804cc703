/*
 * Keeps objects handed out to remote callers, keyed by Guid, each with an expiry time 30 minutes
 * after it was added or last extended. All dictionary access takes a lock on _objects, while
 * logging and disposal run outside that lock. Removal, by Remove or by the Workflow sweep,
 * disposes the object if it is IDisposable and only logs a failing Dispose. While running,
 * Workflow checks once a minute for items whose expiry has passed and removes them.
 */
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.DataCollectionService.Collector;

public sealed class ProxiedObjectRepository
{
    private class ObjectItem
    {
        /// <summary>
        /// The window slides: an item added at minute 0 and extended at minute 20 expires at minute
        /// 50.
        /// </summary>
        private static readonly TimeSpan SlidingExpiration = TimeSpan.FromMinutes(30);

        public object Value { get; }

        public DateTime ExpirationTime { get; private set; }

        public ObjectItem(object value)
        {
            Value = value;

            Extend();
        }

        public void Extend()
        {
            ExpirationTime = DateTime.UtcNow.Add(SlidingExpiration);
        }
    }

    private readonly ILogger<ProxiedObjectRepository> _logger;
    private readonly SortedDictionary<Guid, ObjectItem> _objects = new SortedDictionary<Guid, ObjectItem>();
    private static TimeSpan WorkflowInterval = TimeSpan.FromMinutes(1);

    public ProxiedObjectRepository(ILogger<ProxiedObjectRepository> logger)
    {
        _logger = logger;
    }

    public bool TryGet<T>(Guid uid, out T value) where T : class
    {
        value = default(T);

        lock (_objects)
        {
            if (!_objects.TryGetValue(uid, out var item))
            {
                return false;
            }

            // This is a direct cast, so asking for a type the stored object lacks throws
            // InvalidCastException instead of returning false.
            value = (T)item.Value;
            return true;
        }
    }

    public void Add(Guid uid, object value)
    {
        lock (_objects)
        {
            // Dictionary.Add throws ArgumentException for a Guid already present and leaves the
            // existing item untouched.
            _objects.Add(uid, new ObjectItem(value));
        }

        _logger.LogDebug("Proxied object of type {Type} with Uid {Uid} added", value.GetType().Name, uid);
    }

    public void Remove(Guid uid)
    {
        var had = false;
        ObjectItem item;
        lock (_objects)
        {
            // The item is taken out under the lock but disposed after it, so a slow Dispose does
            // not block other lookups.
            had = _objects.Remove(uid, out item);
        }

        if (had)
        {
            _logger.LogDebug("Proxied object of type {Type} with Uid {Uid} removed", item.Value.GetType().Name, uid);

            DisposeSafe(item.Value);
        }
    }

    public void ExtendLifeTime(ISet<Guid> elements)
    {
        lock (_objects)
        {
            // Scans every stored item and tests its key against the set; each match gets a fresh
            // 30-minute window counted from now.
            foreach (var item in _objects.Where(x => elements.Contains(x.Key)))
            {
                item.Value.Extend();
            }
        }
    }

    private async Task Workflow(CancellationToken stoppingToken)
    {
        try
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    var now = DateTime.UtcNow;
                    List<Guid> keysToRemove;
                    lock (_objects)
                    {
                        // Expired keys are gathered in one locked pass, and then each key is
                        // removed under its own lock. By that second step a contract Release may
                        // already have taken the key, and the had check covers that case.
                        keysToRemove = _objects.Where(x => x.Value.ExpirationTime < now).Select(x => x.Key).ToList();
                    }

                    foreach (var key in keysToRemove)
                    {
                        var had = false;
                        ObjectItem item;
                        lock (_objects)
                        {
                            had = _objects.Remove(key, out item);
                        }

                        if (had)
                        {
                            _logger.LogWarning(
                                "Proxied object of type {Type} with Uid {Uid} removed due to expiration",
                                item.Value.GetType().Name, key);

                            DisposeSafe(item.Value);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failed pass is only logged; the loop then waits and tries again.
                    _logger.LogError(e, "Workflow iteration failed");
                }

                // Cancelling the token during the delay throws OperationCanceledException, which
                // the outer catch takes to end the loop quietly.
                await Task.Delay(WorkflowInterval, stoppingToken);
            }
        }
        catch (OperationCanceledException)
        {
        }
    }

    private void DisposeSafe(object? value)
    {
        try
        {
            (value as IDisposable)?.Dispose();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to dispose object {Object}", value);
        }
    }
}
