/*
 * Name-to-value bag that is safe for concurrent use, backed by a ConcurrentDictionary with the
 * default case-sensitive string comparison. Writing null removes an entry, so the indexer never
 * stores a null value, and reading a missing name returns null. SafeAt adds a typed read that
 * falls back to a default.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class Properties : IProperties
{
    private readonly ConcurrentDictionary<string, IProperty> _values = new ConcurrentDictionary<string, IProperty>();

    public IEnumerator GetEnumerator()
    {
        return _values.Values.GetEnumerator();
    }

    public object this[string name]
    {
        get
        {
            if (!_values.TryGetValue(name, out var val))
            {
                return null;
            }

            return val?.Value;
        }
        set
        {
            if (value == null)
            {
                _values.TryRemove(name, out _);
            }
            else
            {
                // Both the add and update paths store a fresh PropertyImpl, replacing any previous
                // entry rather than changing its value.
                _values.AddOrUpdate(name, new PropertyImpl(name, value), (xKey, xCurrentValue) =>
                {
                    return new PropertyImpl(name, value);
                });
            }
        }
    }

    public T SafeAt<T>(string name, T defaultValue)
    {
        if (!_values.TryGetValue(name, out var xval) || xval == null || xval.Value == null)
        {
            return defaultValue;
        }

        try
        {
            // A plain cast unboxes only to the exact stored type: a stored int 5 read with
            // SafeAt<long> throws InvalidCastException here, and the default is returned.
            return (T)xval.Value;
        }
        catch
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Holds the name and value stored for one entry; it reports itself as readable and writable.
    /// </summary>
    private class PropertyImpl : IProperty
    {
        public string Name { get; private set; }

        public object Value { get; set; }

        public bool CanRead => true;
        public bool CanWrite => true;
        public Guid Uid => throw new NotImplementedException();
        public EPropertyType Type => throw new NotImplementedException();
        public bool IsArray => throw new NotImplementedException();
        public object Default => throw new NotImplementedException();
        public bool IsDefault => throw new NotImplementedException();

        public void Reset()
        {
            throw new NotImplementedException();
        }

        public PropertyImpl(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }
}
