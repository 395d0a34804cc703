// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: an object and its properties.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Management;

[Flags]
public enum ComparisonSettings
{
    IgnoreCase = 16
}

/// <summary>
/// An object's properties, read by name (case does not matter) through the indexer, GetPropertyValue or
/// Properties; a name the object lacks gives ManagementException NotFound, as in WMI. The system properties
/// (__CLASS, __PATH, __RELPATH, __SERVER, __NAMESPACE...) are read the same way and listed in SystemProperties.
/// </summary>
public class ManagementBaseObject : IDisposable
{
    private static readonly string[] SystemNames =
    {
        "__GENUS", "__CLASS", "__SUPERCLASS", "__DYNASTY", "__RELPATH", "__PROPERTY_COUNT", "__DERIVATION", "__SERVER",
        "__NAMESPACE", "__PATH"
    };

    /// <summary>The WbemObject behind this object; ManagementObject.Get puts a new one here.</summary>
    internal object _wbemObject;

    internal ManagementBaseObject(WbemObject data) => _wbemObject = data;

    internal virtual WbemObject Data => (WbemObject)_wbemObject;

    public object this[string propertyName]
    {
        get => GetPropertyValue(propertyName);
        set => Data.Set(propertyName, value);
    }

    public PropertyDataCollection Properties =>
        new(Data.Properties.Select(p => new PropertyData(this, p.Name, p.Type, p.IsArray)).ToList());

    public PropertyDataCollection SystemProperties =>
        new(SystemNames.Select(n => new PropertyData(this, n, n is "__GENUS" or "__PROPERTY_COUNT" ? CimType.SInt32 : CimType.String,
            n == "__DERIVATION")).ToList());

    /// <summary>\\server\namespace:Class</summary>
    public virtual ManagementPath ClassPath
    {
        get
        {
            var data = Data;
            return new ManagementPath(data.Namespace == null ? data.ClassName : @"\\" + data.Server + @"\" + data.Namespace.Path + ":" + data.ClassName);
        }
    }

    public object GetPropertyValue(string propertyName)
    {
        var data = Data;
        switch (propertyName?.ToUpperInvariant())
        {
            case "__GENUS": return data.IsClass ? 1 : 2;
            case "__CLASS": return data.ClassName;
            case "__SUPERCLASS": return null;
            case "__DYNASTY": return data.ClassName;
            case "__RELPATH": return data.IsClass ? data.ClassName : data.RelativePath;
            case "__PROPERTY_COUNT": return data.Properties.Count;
            case "__DERIVATION": return Array.Empty<string>();
            case "__SERVER": return data.Server;
            case "__NAMESPACE": return data.Namespace?.Path;
            case "__PATH": return data.FullPath;
        }
        if (data.Find(propertyName) == null)
            throw new ManagementException(ManagementStatus.NotFound, "GetProperty", data.ClassName + "." + propertyName);
        return data.Get(propertyName);
    }

    /// <summary>The same class and property values; IgnoreCase compares strings without case.</summary>
    public bool CompareTo(ManagementBaseObject otherObject, ComparisonSettings settings)
    {
        if (otherObject == null)
            throw new ArgumentNullException(nameof(otherObject));
        var (left, right) = (Data, otherObject.Data);
        var ignoreCase = (settings & ComparisonSettings.IgnoreCase) != 0;
        return string.Equals(left.ClassName, right.ClassName, StringComparison.OrdinalIgnoreCase) &&
               left.Properties.Count == right.Properties.Count &&
               left.Properties.All(p => right.Find(p.Name) != null && CimValue.Same(left.Get(p.Name), right.Get(p.Name), ignoreCase));
    }

    /// <summary>The object holds no handle: nothing to release.</summary>
    public void Dispose()
    {
    }
}

public enum CimType
{
    None = 0,
    SInt16 = 2,
    SInt32 = 3,
    Real32 = 4,
    Real64 = 5,
    String = 8,
    Boolean = 11,
    Object = 13,
    SInt8 = 16,
    UInt8 = 17,
    UInt16 = 18,
    UInt32 = 19,
    SInt64 = 20,
    UInt64 = 21,
    DateTime = 101,
    Reference = 102,
    Char16 = 103
}

/// <summary>One property of an object; Value is read from the object when asked.</summary>
public class PropertyData
{
    private readonly ManagementBaseObject _owner;

    internal PropertyData(ManagementBaseObject owner, string name, CimType type, bool isArray)
    {
        _owner = owner;
        Name = name;
        Type = type;
        IsArray = isArray;
    }

    public string Name { get; }
    public object Value => _owner.GetPropertyValue(Name);
    public CimType Type { get; }
    public bool IsArray { get; }
}

public class PropertyDataCollection : System.Collections.IEnumerable
{
    private readonly List<PropertyData> _items;

    internal PropertyDataCollection(List<PropertyData> items) => _items = items;

    public virtual PropertyData this[string propertyName] =>
        _items.Find(p => p.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase)) ??
        throw new ManagementException(ManagementStatus.NotFound, "GetProperty", propertyName);

    public PropertyDataEnumerator GetEnumerator() => new(_items);

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    public class PropertyDataEnumerator : System.Collections.IEnumerator
    {
        private readonly List<PropertyData> _items;
        private int _index = -1;

        internal PropertyDataEnumerator(List<PropertyData> items) => _items = items;

        public PropertyData Current => _index >= 0 && _index < _items.Count ? _items[_index] : throw new InvalidOperationException();

        object System.Collections.IEnumerator.Current => Current;

        public bool MoveNext()
        {
            if (_index < _items.Count)
                _index++;
            return _index < _items.Count;
        }

        public void Reset() => _index = -1;
    }
}
