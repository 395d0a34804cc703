// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: WQL queries.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management;

public class ObjectQuery
{
    public ObjectQuery()
    {
    }

    public ObjectQuery(string query) => QueryString = query;

    public string QueryString { get; set; }
}

/// <summary>
/// Runs a WQL query against the scope's namespace: SELECT * | properties FROM Class [WHERE ...], ASSOCIATORS OF
/// {path} and REFERENCES OF {path} [WHERE ResultClass = X AssocClass = Y Role = R ResultRole = S]. Get connects;
/// the query runs when the collection is first walked, where a bad query or class fails (InvalidQuery, InvalidClass).
/// </summary>
public class ManagementObjectSearcher : IDisposable
{
    public ManagementObjectSearcher() : this(null, null, null)
    {
    }

    public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) : this(scope, query, null)
    {
    }

    public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query, EnumerationOptions options)
    {
        Scope = scope ?? new ManagementScope();
        Query = query ?? new ObjectQuery();
        Options = options ?? new EnumerationOptions();
    }

    public ManagementScope Scope { get; set; }
    public ObjectQuery Query { get; set; }
    public EnumerationOptions Options { get; set; }

    public ManagementObjectCollection Get()
    {
        var (scope, text) = (Scope, Query?.QueryString);
        var @namespace = scope.Initialize();
        return new ManagementObjectCollection(() => ManagementObject.Wrap(scope, Wql.Parse(text).Run(@namespace)), Options);
    }

    public void Dispose()
    {
    }
}

/// <summary>
/// Objects of a query, an enumeration or a relation, read when first walked. Not rewindable (EnumerationOptions):
/// all enumerators share one forward cursor and Reset fails, as in WMI. Count walks the collection.
/// </summary>
public class ManagementObjectCollection : IEnumerable, IDisposable
{
    private readonly Func<IEnumerable<ManagementBaseObject>> _source;
    private readonly bool _rewindable;
    private List<ManagementBaseObject> _items;
    private int _cursor = -1;
    private bool _disposed;

    internal ManagementObjectCollection(Func<IEnumerable<ManagementBaseObject>> source, EnumerationOptions options)
    {
        _source = source;
        _rewindable = options?.Rewindable ?? true;
    }

    public int Count
    {
        get
        {
            var count = 0;
            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
                count++;
            return count;
        }
    }

    public ManagementObjectEnumerator GetEnumerator()
    {
        if (_disposed)
            throw new ObjectDisposedException(nameof(ManagementObjectCollection));
        return new ManagementObjectEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public void Dispose() => _disposed = true;

    private List<ManagementBaseObject> Items
    {
        get
        {
            lock (this)
                return _items ??= new List<ManagementBaseObject>(_source());
        }
    }

    public class ManagementObjectEnumerator : IEnumerator, IDisposable
    {
        private readonly ManagementObjectCollection _owner;
        private int _index = -1;

        internal ManagementObjectEnumerator(ManagementObjectCollection owner) => _owner = owner;

        public ManagementBaseObject Current
        {
            get
            {
                var index = _owner._rewindable ? _index : _owner._cursor;
                var items = _owner._items;
                return items != null && index >= 0 && index < items.Count ? items[index] : throw new InvalidOperationException();
            }
        }

        object IEnumerator.Current => Current;

        public bool MoveNext()
        {
            if (_owner._disposed)
                throw new ObjectDisposedException(nameof(ManagementObjectCollection));
            var count = _owner.Items.Count;
            ref var index = ref _owner._rewindable ? ref _index : ref _owner._cursor;
            if (index < count)
                index++;
            return index < count;
        }

        public void Reset()
        {
            if (!_owner._rewindable)
                throw new InvalidOperationException("The enumeration is not rewindable.");
            _index = -1;
        }

        public void Dispose()
        {
        }
    }
}
