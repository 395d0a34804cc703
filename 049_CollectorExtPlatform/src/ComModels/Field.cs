/*
 * Wraps one named value that is read through a delegate on every access, so it reflects the source
 * each time instead of holding a stored copy. Equality and hashing compare the name and the
 * current value, with the hash computed once and cached. XML output goes through
 * ObjectXmlSerializer, which calls SerializeInternal; binary serialization and deserialization are
 * not supported.
 */
using System;
using System.Xml;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Utils;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class Field : IField, ISerializable, ISerializableInternal
{
    private readonly Func<object> _valueFunc;

    protected readonly Type ElementType;
    
    private int? _hash;

    /// <summary>
    /// Computed on first use and then reused for the life of the instance.
    /// </summary>
    protected int Hash => _hash ?? (_hash = CalcHashCode()).Value;

    public Field(string name, Func<object> valueFunc, Type type)
    {
        Name = name;

        _valueFunc = valueFunc;
        ElementType = type.GetUnderlyingType();
    }

    public string Name { get; }

    public object Value => _valueFunc();

    public object Serialize(ESerializationMethod method)
    {
        if (method == ESerializationMethod.Binary)
        {
            throw new NotSupportedException();
        }

        return ObjectXmlSerializer.Serialize(this);
    }

    public ESerializationMethod Deserialize(object data)
    {
        throw new NotSupportedException();
    }

    public override bool Equals(object obj)
    {
        if (!(obj is Field other))
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // The cheap cached hash check runs first; names must then match ordinally even though the
        // hash folds names case-insensitively, so "Id" and "ID" can share a hash yet be unequal.
        if (Hash != other.Hash || !Name.EqualsOrdinal(other.Name))
        {
            return false;
        }

        // Strings are compared ordinally, so values differing only in case are unequal despite the
        // case-insensitive hash.
        if (Value is string xstr && other.Value is string ystr)
        {
            return xstr.EqualsOrdinal(ystr);
        }

        return Equals(Value, other.Value);
    }

    public override int GetHashCode()
    {
        return Hash;
    }

    public virtual void SerializeInternal(XmlWriter writer)
    {
        writer.WriteStartElement("field");
        writer.WriteAttributeString("name", Name);

        var value = Value;
        // A nested ObjectBase is written inline as child elements and tagged with type "Object"
        // instead of a value attribute.
        if (value is ObjectBase compo)
        {
            writer.WriteAttributeString("type", "Object");
            compo.SerializeInternal(writer);
        }
        else
        {
            writer.WriteAttributeString("type", ElementType.Name);
            // DateTime uses the round-trip "O" format; other convertible values and null go
            // through Convert.ChangeType with the invariant culture, so 1.5 is written as "1.5" in
            // every locale.
            var strValue = value is DateTime dt
                ? dt.ToString("O")
                : value is IConvertible || value == null
                    ? (string)Convert.ChangeType(value, typeof(string), System.Globalization.CultureInfo.InvariantCulture)
                    : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            writer.WriteAttributeString("value", strValue);
        }

        writer.WriteEndElement();
    }

    protected virtual int CalcHashCode()
    {
        // Multiplying the name hash by 397 before the XOR mixes name and value bits; strings use
        // the same case-insensitive comparer, and a null value contributes 0.
        var result = StringComparer.InvariantCultureIgnoreCase.GetHashCode(Name ?? string.Empty) * 397;
        if (Value is string str)
        {
            result ^= StringComparer.InvariantCultureIgnoreCase.GetHashCode(str);
        }
        else
        {
            result ^= Value?.GetHashCode() ?? 0;
        }

        return result;
    }
}
