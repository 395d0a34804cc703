/*
 * Base for objects whose data is a JSON object, exposing its top-level properties as fields.
 * Enumeration builds a fresh Field for each scalar property and an ArrayField for each array,
 * skipping nested objects; each wrapper reads its JSON token lazily. Equality requires the same
 * runtime type, the same class id and deep-equal JSON, with a cached hash checked first. XML
 * output writes object and fields elements that contain the serializable fields.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using Collector.ExtPlatform.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

[JsonObject]
public abstract class ObjectBase : IObject, IEnumerable, IComDisposable, IDisposable, IEquatable<ObjectBase>,
    ISerializableInternal
{
    private int? _hash;

    public Guid Class { get; set; }

    public JObject SourceData { get; set; }

    public object Field(string name)
    {
        // Lookup ignores case; a missing, nested-object or array property yields null because only
        // JValue tokens pass the cast.
        return (SourceData.Property(name, StringComparison.OrdinalIgnoreCase)?.Value as JValue)?.Value;
    }

    public IEnumerator GetEnumerator()
    {
        return SourceData.Properties()
            .Where(p => p.Value is JValue || p.Value is JArray)
            .Select<JProperty, IField>(p =>
            {
                if (p.Value is JValue propValue)
                {
                    // The declared type comes from the token kind, so {"n":1} gives a long field
                    // and {"s":"x"} gives a string field.
                    return new Field(p.Name, () => propValue.Value, GetTokenType(propValue));
                }

                if (p.Value is JArray arrayValue)
                {
                    return new ArrayField(p.Name, () => arrayValue.OfType<JValue>().Select(av => av.Value), typeof(string));
                }

                throw new InvalidOperationException();
            })
            .GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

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

    public void Dispose()
    {
    }

    protected ObjectBase()
    {
    }

    protected ObjectBase(Guid classId, JObject src)
    {
        Class = classId;
        // Rejects a null source outright.
        SourceData = src ?? throw new ArgumentNullException(nameof(src));
    }

    public bool Equals(ObjectBase other)
    {
        if (other == null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // The hash comparison rules out most mismatches before the deeper JToken comparison runs.
        return GetHashCode() == other.GetHashCode() && Class.Equals(other.Class) && JToken.EqualityComparer.Equals(SourceData, other.SourceData);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // Objects of different subclasses are never equal, even when their class id and data are
        // identical.
        if (obj.GetType() != GetType())
        {
            return false;
        }

        return Equals((ObjectBase)obj);
    }

    public override int GetHashCode()
    {
        if (_hash.HasValue)
        {
            return _hash.Value;
        }

        // Cached after the first call; changes made to SourceData afterwards are not reflected.
        _hash = (Class.GetHashCode() * 397) ^ JToken.EqualityComparer.GetHashCode(SourceData);
        return _hash.Value;
    }

    public void SerializeInternal(XmlWriter writer)
    {
        writer.WriteStartElement("object");
        writer.WriteStartElement("fields");
        // The fields come from GetEnumerator above; those implementing ISerializableInternal,
        // which includes each Field, are written.
        foreach (var propSer in this.OfType<ISerializableInternal>())
        {
            propSer.SerializeInternal(writer);
        }

        writer.WriteEndElement();
        writer.WriteEndElement();
    }

    private static Type GetTokenType(JValue src)
    {
        switch (src.Type)
        {
            case JTokenType.Boolean:
                return typeof(bool);

            case JTokenType.Integer:
                return typeof(long);

            case JTokenType.Float:
                return typeof(double);

            case JTokenType.Date:
                return typeof(DateTime);

            case JTokenType.TimeSpan:
                return typeof(TimeSpan);

            // Null, string, Guid, Uri and all other token kinds fall back to string.
            default:
                return typeof(string);
        }
    }
}
