// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: the data of one object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace System.Management;

/// <summary>
/// What a ManagementBaseObject wraps: a class name, the namespace it came from (none for embedded objects and
/// method parameters), its typed properties and the names of its key properties (none: the object has no path).
/// </summary>
internal sealed class WbemObject
{
    private readonly List<PropertyDef> _properties = new();
    private readonly Dictionary<string, object> _values = new(StringComparer.OrdinalIgnoreCase);

    internal WbemObject(string className, RepositoryNamespace @namespace, string[] keys, bool isClass)
    {
        ClassName = className;
        Namespace = @namespace;
        Keys = keys;
        IsClass = isClass;
    }

    internal string ClassName { get; }
    internal RepositoryNamespace Namespace { get; }
    internal string[] Keys { get; }
    internal bool IsClass { get; }
    internal IReadOnlyList<PropertyDef> Properties => _properties;
    internal string Server => Namespace?.Host.ServerName;

    /// <summary>Class.Key="value"; null for a class, an object without keys or one whose keys were not selected.</summary>
    internal string RelativePath
    {
        get
        {
            if (Keys == null || IsClass)
                return null;
            var keys = new List<(string, string, bool)>();
            foreach (var key in Keys)
            {
                var property = Find(key);
                var value = property == null ? null : Get(key);
                if (value == null)
                    return null;
                keys.Add((property.Name, CimValue.KeyText(value), value is string || value is char));
            }
            return ManagementPath.Format(ClassName, Keys.Length == 0, keys);
        }
    }

    internal string FullPath
    {
        get
        {
            var relative = IsClass ? ClassName : RelativePath;
            return relative == null || Namespace == null ? null : @"\\" + Server + @"\" + Namespace.Path + ":" + relative;
        }
    }

    internal PropertyDef Find(string name) => _properties.Find(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

    internal object Get(string name) => _values.GetValueOrDefault(name);

    internal void Add(PropertyDef property, object value)
    {
        _properties.Add(property);
        _values[property.Name] = value;
    }

    /// <summary>Sets a property, adding it (typed after the value) when the object has none of that name.</summary>
    internal void Set(string name, object value)
    {
        var property = Find(name);
        if (property == null)
        {
            var (type, isArray) = CimValue.TypeOf(value);
            Add(new PropertyDef(name, type, isArray), value);
        }
        else
            _values[property.Name] = value;
    }

    internal WbemObject Copy()
    {
        var copy = new WbemObject(ClassName, Namespace, Keys, IsClass);
        foreach (var property in _properties)
            copy.Add(property, CimValue.Copy(Get(property.Name)));
        return copy;
    }
}

/// <summary>CIM types of repository values: reading them from JSON, inferring them, copying and comparing values.</summary>
internal static class CimValue
{
    private static readonly Regex Dmtf = new(@"^\d{14}\.\d{6}([+-]\d{3}|:000)$");
    private static readonly Regex Reference = new(@"^(\\\\[^\\]+\\[^:""]+:|[A-Za-z_][\w\\]*:)?[A-Za-z_]\w*(\.\w+\s*=.+|=@)$");

    /// <summary>"UInt32", "String[]", "Reference"...</summary>
    internal static (CimType, bool) Parse(string text)
    {
        var isArray = text.EndsWith("[]");
        return (Enum.Parse<CimType>(isArray ? text.Substring(0, text.Length - 2) : text, true), isArray);
    }

    internal static (CimType, bool) Infer(IEnumerable<JsonElement> values)
    {
        var isArray = false;
        var scalars = new List<JsonElement>();
        foreach (var value in values)
            if (value.ValueKind == JsonValueKind.Array)
            {
                isArray = true;
                scalars.AddRange(value.EnumerateArray());
            }
            else if (value.ValueKind != JsonValueKind.Null)
                scalars.Add(value);
        scalars.RemoveAll(s => s.ValueKind == JsonValueKind.Null);
        CimType type;
        if (scalars.Count == 0)
            type = CimType.String;
        else if (scalars.All(s => s.ValueKind == JsonValueKind.Object))
            type = CimType.Object;
        else if (scalars.All(s => s.ValueKind is JsonValueKind.True or JsonValueKind.False))
            type = CimType.Boolean;
        else if (scalars.All(s => s.ValueKind == JsonValueKind.Number))
            type = scalars.All(s => s.TryGetInt32(out _)) ? CimType.SInt32
                : scalars.All(s => s.TryGetInt64(out _)) ? CimType.SInt64
                : scalars.All(s => s.TryGetUInt64(out _)) ? CimType.UInt64 : CimType.Real64;
        else if (scalars.All(s => s.ValueKind == JsonValueKind.String && Dmtf.IsMatch(s.GetString())))
            type = CimType.DateTime;
        else if (scalars.All(s => s.ValueKind == JsonValueKind.String && Reference.IsMatch(s.GetString())))
            type = CimType.Reference;
        else
            type = CimType.String;
        return (type, isArray);
    }

    /// <summary>The CIM type of a value a caller stores.</summary>
    internal static (CimType, bool) TypeOf(object value)
    {
        var type = value?.GetType();
        var isArray = type != null && type.IsArray;
        if (isArray)
            type = type.GetElementType();
        if (type != null && typeof(ManagementBaseObject).IsAssignableFrom(type))
            return (CimType.Object, isArray);
        return (Type.GetTypeCode(type) switch
        {
            TypeCode.SByte => CimType.SInt8,
            TypeCode.Byte => CimType.UInt8,
            TypeCode.Int16 => CimType.SInt16,
            TypeCode.UInt16 => CimType.UInt16,
            TypeCode.Int32 => CimType.SInt32,
            TypeCode.UInt32 => CimType.UInt32,
            TypeCode.Int64 => CimType.SInt64,
            TypeCode.UInt64 => CimType.UInt64,
            TypeCode.Single => CimType.Real32,
            TypeCode.Double => CimType.Real64,
            TypeCode.Boolean => CimType.Boolean,
            TypeCode.Char => CimType.Char16,
            _ => CimType.String
        }, isArray);
    }

    /// <summary>The .NET type WMI gives for a CIM type.</summary>
    internal static Type ClrType(CimType type) => type switch
    {
        CimType.SInt8 => typeof(sbyte),
        CimType.UInt8 => typeof(byte),
        CimType.SInt16 => typeof(short),
        CimType.UInt16 => typeof(ushort),
        CimType.SInt32 => typeof(int),
        CimType.UInt32 => typeof(uint),
        CimType.SInt64 => typeof(long),
        CimType.UInt64 => typeof(ulong),
        CimType.Real32 => typeof(float),
        CimType.Real64 => typeof(double),
        CimType.Boolean => typeof(bool),
        CimType.Char16 => typeof(char),
        CimType.Object => typeof(ManagementBaseObject),
        CimType.None => typeof(object),
        _ => typeof(string)
    };

    internal static object FromJson(JsonElement value, PropertyDef property, RepositoryNamespace @namespace)
    {
        if (value.ValueKind == JsonValueKind.Null)
            return null;
        if (!property.IsArray)
            return Scalar(value, property.Type, @namespace);
        var items = value.ValueKind == JsonValueKind.Array ? value.EnumerateArray().ToList() : new List<JsonElement> { value };
        var array = Array.CreateInstance(ClrType(property.Type), items.Count);
        for (var i = 0; i < items.Count; i++)
            array.SetValue(items[i].ValueKind == JsonValueKind.Null ? null : Scalar(items[i], property.Type, @namespace), i);
        return array;
    }

    private static object Scalar(JsonElement value, CimType type, RepositoryNamespace @namespace)
    {
        var text = value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
        switch (type)
        {
            case CimType.Object:
                var className = value.TryGetProperty("__CLASS", out var name) ? name.GetString() : string.Empty;
                return new ManagementBaseObject(@namespace.Build(className, value, className));
            case CimType.Boolean:
                return value.ValueKind == JsonValueKind.Number ? value.GetDecimal() != 0 : bool.Parse(text);
            case CimType.Char16:
                return value.ValueKind == JsonValueKind.Number ? (char)value.GetUInt16() : text[0];
            case CimType.Reference:
                return new ManagementPath(text).Path;
            case CimType.Real32:
            case CimType.Real64:
                var real = double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                return type == CimType.Real32 ? (float)real : real;
            case CimType.String:
            case CimType.DateTime:
            case CimType.None:
                return text;
            default:
                return Convert.ChangeType(decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), ClrType(type),
                    CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A value a caller passes, in the property's type.</summary>
    internal static object Coerce(object value, PropertyDef property) =>
        value == null || property.IsArray || property.Type == CimType.Object || value is Array
            ? value
            : Convert.ChangeType(value, ClrType(property.Type), CultureInfo.InvariantCulture);

    /// <summary>Arrays and embedded objects are copied, so that a caller's change stays in its own copy.</summary>
    internal static object Copy(object value)
    {
        switch (value)
        {
            case ManagementBaseObject embedded:
                return new ManagementBaseObject(embedded.Data.Copy());
            case Array array:
                var copy = (Array)array.Clone();
                for (var i = 0; i < copy.Length; i++)
                    if (copy.GetValue(i) is ManagementBaseObject item)
                        copy.SetValue(Copy(item), i);
                return copy;
            default:
                return value;
        }
    }

    internal static string KeyText(object value) => value switch
    {
        bool flag => flag ? "TRUE" : "FALSE",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture)
    };

    /// <summary>A key value against the text of a path; references compare as paths.</summary>
    internal static bool KeyEquals(object value, PropertyDef property, string text)
    {
        if (value == null || property == null)
            return false;
        if (property.Type == CimType.Reference)
            text = new ManagementPath(text).Path;
        return string.Equals(KeyText(value), text, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Equal values; strings ignoring case when asked, arrays item by item, embedded objects by content.</summary>
    internal static bool Same(object left, object right, bool ignoreCase)
    {
        if (left == null || right == null)
            return left == right;
        if (left is string a && right is string b)
            return string.Equals(a, b, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        if (left is ManagementBaseObject x && right is ManagementBaseObject y)
            return x.CompareTo(y, ignoreCase ? ComparisonSettings.IgnoreCase : 0);
        if (left is Array p && right is Array q)
            return p.Length == q.Length && Enumerable.Range(0, p.Length).All(i => Same(p.GetValue(i), q.GetValue(i), ignoreCase));
        return left.Equals(right);
    }
}
