/*
 * Keeps one shared proxy stub per identity in a thread-safe dictionary, so a caller that builds a
 * stub can swap it for the instance already cached. Identity is the ProxyStubKey record, built
 * from the stub's agent, item type, id, name and parent. RemoveItems drops and disposes every stub
 * belonging to one agent.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy.Services;

/// <summary>
/// Record equality compares every field, so two stubs with the same ItemId but Descriptions A and B
/// produce two different keys and two cache entries.
/// </summary>
public record ProxyStubKey(Guid AgentId, ItemType ItemType, Guid ItemId, string Description, Guid? ParentId = null, string ParentDescription = null)
{
    public static ProxyStubKey Create(IProxyStub proxyStub)
        => new(proxyStub.AgentId, proxyStub.ItemType, proxyStub.Id, proxyStub.Name, proxyStub.Parent?.ItemId, proxyStub.Parent?.Description);

    public override string ToString()
        => $"{ItemType} {Description} ({ItemId}) and parent {ParentDescription} ({ParentId}) from an agent {AgentId}";
}

public class ProxyStubCache : IProxyStubCache
{
    private readonly ConcurrentDictionary<ProxyStubKey, IProxyStub> _items;
    private readonly ILogger<ProxyStubCache> _logger;

    public ProxyStubCache(ILogger<ProxyStubCache> logger)
    {
        _logger = logger;
        _items = new ConcurrentDictionary<ProxyStubKey, IProxyStub>();
    }

    /// <summary>
    /// When the key is new, the given stub is stored and returned with created set to true.
    /// Otherwise the stored instance is returned with created set to false, and the argument is not
    /// stored.
    /// </summary>
    public IProxyStub GetOrAdd(IProxyStub proxyStub, out bool created)
    {
        var key = ProxyStubKey.Create(proxyStub);
        var added = _items.TryAdd(key, proxyStub);
        if (added)
        {
            _logger?.LogInformation($"{key} '{proxyStub.Name}' added to the proxy cache");
            created = true;
            return proxyStub;
        }

        created = false;
        return _items[key];
    }

    public TProxyStub GetOrAddTyped<TProxyStub>(TProxyStub proxyStub, out bool created)
        where TProxyStub : class, IProxyStub
    {
        var item = GetOrAdd(proxyStub, out created);
        // Throws when the entry under this key has a different runtime type than the one
        // requested.
        if (item is not TProxyStub stub)
            throw new InvalidOperationException($"Failed to cast {item.GetType()} to the {typeof(TProxyStub)} while retrieving {proxyStub.ItemType} '{proxyStub.Name}' {proxyStub.Id} from the proxy stub for the agent {proxyStub.AgentId}");

        return stub;
    }

    public void RemoveItems(Guid agentId)
    {
        // Keys are copied into a list first, so the removal loop works on a fixed set while the
        // dictionary changes.
        var keys = _items.Keys.Where(x => x.AgentId == agentId).ToList();
        foreach (var key in keys)
        {
            // A false result means the key is already gone, so there is nothing to dispose or log.
            var removed = _items.TryRemove(key, out var item);
            if (!removed)
                continue;

            try
            {
                // A failing Dispose is logged, and the loop still goes on to remove the remaining
                // stubs.
                item.Dispose();
            }
            catch (Exception e)
            {
                _logger?.LogError(e, $"Failed to dispose proxy stub {item.Name} ({item.Id})");
            }

            _logger?.LogInformation($"{key} removed from the proxy cache");
        }
    }

    public bool TryGetValue(ProxyStubKey key, out IProxyStub item)
    {
        return _items.TryGetValue(key, out item);
    }

    public bool ContainsKey(ProxyStubKey key)
    {
        return _items.ContainsKey(key);
    }

    public IProxyStub Get(ProxyStubKey key)
    {
        // Unlike TryGetValue, a missing key here is an error and raises InvalidOperationException.
        if (!_items.TryGetValue(key, out var value))
            throw new InvalidOperationException($"{key} does not exist in the proxy stub cache");

        return value;
    }

    public bool TryGetValueTyped<TProxyStub>(ProxyStubKey key, out TProxyStub item) where TProxyStub : IProxyStub
    {
        var result = _items.TryGetValue(key, out var value);
        item = (TProxyStub)value;
        return result;
    }
}
