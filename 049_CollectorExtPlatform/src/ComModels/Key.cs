/*
 * Identifies an object of a class by a set of fields, using a canonical JSON string as its
 * identity. The string is built once from the fields' current names and values, lowercased, passed
 * through Truncate(1024) and then cached. Equality and hashing both use that string
 * case-insensitively, so they stay consistent with each other. The class id is not part of the
 * string and is not compared.
 */
using System;
using System.Collections;
using System.Xml;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class Key : IEquatableKey, IKey, ISerializableInternal
{
    private readonly Field[] _fields;
    private int? _hash;
    private string _serializedString;

    public Key(Guid classId, params Field[] keys)
    {
        Class = classId;
        _fields = keys;
    }

    public Guid Class { get; }

    public string JsonKey => _serializedString ?? (_serializedString = SerializeToJsonKey());

    public IEnumerator GetEnumerator()
    {
        return _fields.GetEnumerator();
    }

    public bool Equals(IEquatableKey obj)
    {
        return StringComparer.InvariantCultureIgnoreCase.Equals(obj?.JsonKey, JsonKey);
    }

    public override bool Equals(object obj)
    {
        return StringComparer.InvariantCultureIgnoreCase.Equals((obj as Key)?.JsonKey, JsonKey);
    }

    public override int GetHashCode()
    {
        if (_hash.HasValue)
        {
            return _hash.Value;
        }

        var val = StringComparer.InvariantCultureIgnoreCase.GetHashCode(JsonKey);
        _hash = val;
        return val;
    }

    public void SerializeInternal(XmlWriter writer)
    {
        writer.WriteStartElement("key");
        foreach (var field in _fields)
        {
            field.SerializeInternal(writer);
        }

        writer.WriteEndElement();
    }

    private string SerializeToJsonKey()
    {
        var jobj = new JObject();
        foreach (var field in _fields)
        {
            jobj.Add(new JProperty(field.Name, field.Value is null ? null : JToken.FromObject(field.Value)));
        }

        // For example, fields Name="Srv" and Port=80 give {"name":"srv","port":80}; lowercasing
        // makes keys that differ only in case identical.
        _serializedString = jobj.ToString(Newtonsoft.Json.Formatting.None).ToLowerInvariant().Truncate(1024);
        return _serializedString;
    }
}
