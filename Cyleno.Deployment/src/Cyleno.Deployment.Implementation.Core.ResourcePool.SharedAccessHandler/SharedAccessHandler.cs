using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;

namespace Cyleno.Deployment.Implementation.Core.ResourcePool.SharedAccessHandler;

/// <summary>
/// Shares one resource among all users asking with the same parameters key: it is made on the first request,
/// counted per user, kept in the repository (and restored from it after a restart) and released once no user is
/// left.
/// </summary>
public class SharedAccessHandler<T> : ISharedResourceHandler<T> where T : ISharedResource
{
    private readonly IResourceFactory<T> _factory;
    private readonly IResourceHandlerRepository _repository;
    private readonly ILogger _logger;
    /// <summary>
    /// This one non-reentrant semaphore guards _items, _live and _loaded in every public method, so
    /// none of them may call another while holding it.
    /// </summary>
    private readonly SemaphoreSlim _lock = new(1, 1);
    private readonly Dictionary<string, ResourceHandlerRepositoryItem> _items = new();
    /// <summary>
    /// Holds the keys created or restored in this process. Items read from the repository stay out
    /// of it until they are restored.
    /// </summary>
    private readonly HashSet<string> _live = new();
    private bool _loaded;

    public SharedAccessHandler(IResourceFactory<T> factory, IResourceHandlerRepository repository, ILogger logger)
    {
        _factory = factory;
        _repository = repository;
        _logger = logger;
    }

    public Type ResourceType => typeof(T);

    public async Task<ISharedResource> Acquire(ISharedResourceParameters parameters, CancellationToken ct)
    {
        // If ct cancels while waiting, the exception is thrown before try, so finally does not
        // release a lock that was never taken.
        await _lock.WaitAsync(ct);
        try
        {
            Load();
            if (_items.TryGetValue(parameters.Key, out var item))
            {
                if (!_live.Contains(item.Key))
                {
                    // If Restore throws, the key stays out of _live and the counter is unchanged,
                    // so the next Acquire retries.
                    item.Resource = await _factory.Restore(item.ResourceParameters, (T)item.Resource, ct);
                    _live.Add(item.Key);
                }
                item.Counter++;
            }
            else
            {
                var resource = await _factory.Create(parameters, ct);
                item = new ResourceHandlerRepositoryItem(parameters.Key, 1, parameters, resource, 0, new List<IReleasePolicy>());
                _items.Add(item.Key, item);
                _live.Add(item.Key);
                _logger.WriteLine(5, nameof(SharedAccessHandler<T>), $"{typeof(T).Name} {item.Key} created");
            }
            // Saved after every change so the counter survives a restart.
            _repository.Save(typeof(T), item);
            return item.Resource;
        }
        finally
        {
            _lock.Release();
        }
    }

    public void Return(string key)
    {
        // Blocks the calling thread while another call awaits the factory under the lock.
        _lock.Wait();
        try
        {
            Load();
            // Unknown keys and extra returns are ignored, so Counter never goes below zero.
            if (_items.TryGetValue(key, out var item) && item.Counter > 0)
            {
                item.Counter--;
                _repository.Save(typeof(T), item);
            }
        }
        finally
        {
            _lock.Release();
        }
    }

    public async Task ReleaseUnused()
    {
        await _lock.WaitAsync();
        try
        {
            Load();
            foreach (var item in _items.Values.Where(i => i.Counter <= 0).ToList())
            {
                // Items never restored in this process are dropped without Release, because their
                // resource was not brought back.
                if (_live.Contains(item.Key) && item.Resource != null)
                    await _factory.Release((T)item.Resource, item.ReleasePolicies);
                _items.Remove(item.Key);
                _live.Remove(item.Key);
                _repository.Remove(typeof(T), item.Key);
                _logger.WriteLine(5, nameof(SharedAccessHandler<T>), $"{typeof(T).Name} {item.Key} released");
            }
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Reads the resources kept from before a restart; they are restored when next asked for.
    /// </summary>
    private void Load()
    {
        if (_loaded)
            return;
        foreach (var item in _repository.GetAll(typeof(T)))
            _items[item.Key] = item;
        _loaded = true;
    }
}
