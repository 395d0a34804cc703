/*
 * Adds a per-activity cache in front of another deployment task store. Save and Remove call the
 * inner store first and then update the cache. Find answers from the cache and, on a miss, reads
 * through to the inner store and caches whatever it finds.
 */
using System;
using System.Collections.Concurrent;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Database.Stores.InMemory;

internal class InMemoryDeploymentTaskStore : IDeploymentTaskStore
{
    private readonly IDeploymentTaskStore _inner;
    readonly ConcurrentDictionary<Guid, DeploymentTaskStoreItemModel> _items = new();

    public InMemoryDeploymentTaskStore(IDeploymentTaskStore inner)
    {
        _inner = inner;
    }

    public void Save(DeploymentTaskStoreItemModel item)
    {
        // If the inner save throws, the cache is left untouched.
        _inner.Save(item);
        SaveToCache(item);
    }

    public DeploymentTaskStoreItemModel? Find(Guid activityId)
    {
        if (!_items.TryGetValue(activityId, out var item))
        {
            // A null result is not cached, so an unknown activity is looked up in the inner store
            // on every call.
            item = _inner.Find(activityId);
            if (item != null)
                SaveToCache(item);
        }

        return item;
    }

    public void Remove(Guid activityId)
    {
        _inner.Remove(activityId);
        _items.TryRemove(activityId, out _);
    }

    void SaveToCache(DeploymentTaskStoreItemModel item)
    {
        if (_items.ContainsKey(item.ActivityGuid))
        {
            // The existing entry is replaced with the new item.
            _items[item.ActivityGuid] = item;
        }
        else
        {
            _items.TryAdd(item.ActivityGuid, item);
        }
    }
}
