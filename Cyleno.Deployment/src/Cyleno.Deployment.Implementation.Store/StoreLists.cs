using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Deployment.Abstract;

namespace Cyleno.Deployment.Implementation.Store;

/// <summary>
/// Writes a list as one store value per item (key/0, key/1...) with its length under key/Count, so that tasks and
/// loops (ForEachValue) can reach the items one by one.
/// </summary>
public class StoreValueListWriter
{
    private readonly ITaskSharedStore _store;

    public StoreValueListWriter(ITaskSharedStore store)
    {
        _store = store;
    }

    public void Write<T>(string key, IList<T> values)
    {
        _store.DeletePath(key);
        var list = values ?? Array.Empty<T>();
        _store.Set(_store.CreateSubPath(key, StoreListKeys.Count), list.Count);
        for (var i = 0; i < list.Count; i++)
            _store.Set(_store.CreateSubPath(key, i.ToString()), list[i]);
    }
}

public class StoreValueListReader
{
    private readonly ITaskSharedStore _store;

    public StoreValueListReader(ITaskSharedStore store)
    {
        _store = store;
    }

    public IList<T> Read<T>(string key)
    {
        var count = (int)_store.Get(_store.CreateSubPath(key, StoreListKeys.Count));
        var result = new List<T>(count);
        for (var i = 0; i < count; i++)
            result.Add((T)_store.Get(_store.CreateSubPath(key, i.ToString())));
        return result;
    }
}

/// <summary>
/// Writes a list of objects (name to value) as key/i/name values, with the length under key/Count.
/// </summary>
public class StoreObjectListWriter
{
    private readonly ITaskSharedStore _store;

    public StoreObjectListWriter(ITaskSharedStore store)
    {
        _store = store;
    }

    public void Write(string key, IList<IDictionary<string, object>> items)
    {
        _store.DeletePath(key);
        _store.Set(_store.CreateSubPath(key, StoreListKeys.Count), items.Count);
        for (var i = 0; i < items.Count; i++)
        {
            var itemPath = _store.CreateSubPath(key, i.ToString());
            foreach (var property in items[i])
                _store.Set(_store.CreateSubPath(itemPath, property.Key), property.Value);
        }
    }
}

public class StoreObjectListReader
{
    private readonly ITaskSharedStore _store;

    public StoreObjectListReader(ITaskSharedStore store)
    {
        _store = store;
    }

    public IList<IDictionary<string, object>> Read(string key)
    {
        var count = (int)_store.Get(_store.CreateSubPath(key, StoreListKeys.Count));
        var result = new List<IDictionary<string, object>>(count);
        for (var i = 0; i < count; i++)
        {
            var itemPath = _store.CreateSubPath(key, i.ToString());
            result.Add(_store.GetPropertyKeys(itemPath)
                .ToDictionary(p => p.Substring(itemPath.Length + 1), p => _store.Get(p)));
        }
        return result;
    }
}

internal static class StoreListKeys
{
    public const string Count = "Count";
}

/// <summary>
/// Read access to a store for expressions: Get('key') gives the value under key.
/// </summary>
public class StoreValueReader
{
    private readonly ITaskSharedStore _store;

    public StoreValueReader(ITaskSharedStore store)
    {
        _store = store;
    }

    public object Get(string key) => _store.Get(key);
}

public static class TaskSharedStoreExtensions
{
    public static T Get<T>(this ITaskSharedStore store, string key) => (T)store.Get(key);

    /// <summary>
    /// The path of name under key.
    /// </summary>
    public static string CreateSubPath(this ITaskSharedStore store, string key, string name) => key + store.KeySeparator + name;
}
