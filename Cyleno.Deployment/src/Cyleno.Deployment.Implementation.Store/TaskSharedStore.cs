using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Cyleno.Deployment.Abstract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Deployment.Implementation.Store;

/// <summary>
/// The shared store of an activity: values by key path, parts joined by '/'. It serializes with every value's
/// type, so a value read back after a restart has the type it was stored with.
/// </summary>
[Serializable]
[JsonObject(MemberSerialization.OptIn)]
public class TaskSharedStore : ITaskSharedStore
{
    /// <summary>
    /// Keys compare ordinally, so they are case-sensitive: "App/Port" and "app/port" are two
    /// different values.
    /// </summary>
    private readonly Dictionary<string, object> _values = new(StringComparer.Ordinal);
    private readonly object _lock = new();

    public char KeySeparator => '/';

    public object Get(string valueKeyPath)
    {
        if (!TryGetValue(valueKeyPath, out var value))
            throw new KeyNotFoundException($"The task store holds no value under '{valueKeyPath}'.");
        return value;
    }

    public void Set(string valueKeyPath, object value)
    {
        // Only the key is checked. A null value is stored as it is, and TryGetValue then reports
        // it as present.
        if (string.IsNullOrEmpty(valueKeyPath))
            throw new ArgumentNullException(nameof(valueKeyPath));
        lock (_lock)
            _values[valueKeyPath] = value;
    }

    public bool TryGetValue(string valueKeyPath, [UnscopedRef] out object value)
    {
        lock (_lock)
            return _values.TryGetValue(valueKeyPath, out value);
    }

    /// <summary>
    /// Gives the full path of each child object, each once. For example, keys "a/b/c" and "a/b/d/e"
    /// under "a" give only "a/b". A key directly under the path, such as "a/x", is a property and
    /// is left out.
    /// </summary>
    public IList<string> GetChildObjectKeys(string objectKeyPath)
    {
        var prefix = objectKeyPath + KeySeparator;
        lock (_lock)
            return _values.Keys
                .Where(k => k.StartsWith(prefix, StringComparison.Ordinal) && k.IndexOf(KeySeparator, prefix.Length) > 0)
                .Select(k => k.Substring(0, k.IndexOf(KeySeparator, prefix.Length)))
                .Distinct()
                .ToList();
    }

    /// <summary>
    /// Gives full keys one level down only. Under "a", "a/x" is listed and "a/b/c" is not.
    /// </summary>
    public IList<string> GetPropertyKeys(string objectKeyPath)
    {
        var prefix = objectKeyPath + KeySeparator;
        lock (_lock)
            return _values.Keys
                .Where(k => k.StartsWith(prefix, StringComparison.Ordinal) && k.IndexOf(KeySeparator, prefix.Length) < 0)
                .ToList();
    }

    public void DeletePath(string path)
    {
        // The separator in the prefix keeps "ab" from counting as beneath "a". The path itself is
        // matched separately.
        var prefix = path + KeySeparator;
        lock (_lock)
        {
            // The matching keys are copied before any is removed, so no removal runs over the live
            // key collection.
            foreach (var key in _values.Keys.Where(k => k == path || k.StartsWith(prefix, StringComparison.Ordinal)).ToList())
                _values.Remove(key);
        }
    }

    public bool ContainsKeyPath(string path)
    {
        // True when the path holds a value itself or anything beneath it.
        var prefix = path + KeySeparator;
        lock (_lock)
            return _values.Keys.Any(k => k == path || k.StartsWith(prefix, StringComparison.Ordinal));
    }

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
    {
        // Returns a snapshot taken under the lock. Callers enumerate without holding it, and later
        // changes do not show in it.
        lock (_lock)
            return _values.ToList().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// The values as written to JSON: key, type name and value.
    /// </summary>
    [JsonProperty("Values", ObjectCreationHandling = ObjectCreationHandling.Replace)]
    private List<StoredValue> SerializedValues
    {
        // Built from the snapshot, so JSON writing never holds the lock. The assembly-qualified
        // type name is what lets the setter rebuild the original type.
        get => this.Select(v => new StoredValue
        {
            Key = v.Key,
            Type = v.Value?.GetType().AssemblyQualifiedName,
            Value = v.Value == null ? null : JToken.FromObject(v.Value)
        }).ToList();
        set
        {
            lock (_lock)
            {
                // Deserialization replaces every value. A missing or null list leaves the store
                // empty.
                _values.Clear();
                foreach (var item in value ?? new List<StoredValue>())
                {
                    // Throws when the stored type cannot be loaded, rather than silently losing
                    // the value.
                    var type = item.Type == null ? null : System.Type.GetType(item.Type, true);
                    // A null type or null token is stored as null under its key.
                    _values[item.Key] = type == null || item.Value == null ? null : item.Value.ToObject(type);
                }
            }
        }
    }

    private class StoredValue
    {
        public string Key { get; set; }
        public string Type { get; set; }
        public JToken Value { get; set; }
    }
}
