/*
 * Base for records whose key and fields are created from a ClassInfo when the record is
 * constructed, each one given this record. Field lookups match names case-insensitively and return
 * the first match, or null when there is none. Equality needs an equal key, the same runtime type
 * and the same field count, and then compares the fields in order. The hash uses the key alone,
 * which stays consistent because equal records have equal keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Collector.ExtPlatform.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

[JsonObject]
public abstract class Record : IEquatableRecord, IRecord, IEnumerable, IDisposable, IEquatable<IEquatableRecord>
{
    private readonly IEquatableKey _key;
    private readonly ICollection<Field> _fields;

    [JsonIgnore]
    public JToken SourceData { get; set; }

    [JsonIgnore]
    public Guid Class { get; }

    IEquatableKey IEquatableRecord.Key => _key;
    IKey IRecord.Key => _key;

    IEnumerator IRecord.GetEnumerator()
    {
        return _fields.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _fields.GetEnumerator();
    }

    object IRecord.Field(string name)
    {
        // When two names differ only in case, the field that comes earlier in ClassInfo member
        // order wins.
        var field = _fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        return field?.Value;
    }

    IMethods IRecord.Methods => throw new NotSupportedException();

    public Record(ClassInfo classInfo)
    {
        Class = classInfo.Id;

        _key = classInfo.CreateKey(this);
        _fields = classInfo.Members.Select(m => m.CreateField(this)).ToList();
    }

    public virtual void Dispose()
    {
    }

    public bool Equals(Record other)
    {
        if (other == null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (!_key.Equals(other._key))
        {
            return false;
        }

        if (GetType() != other.GetType() || other._fields == null || _fields == null || _fields.Count != other._fields.Count)
        {
            return false;
        }

        // Fields are compared pairwise by position using ObjectComparerRest.Inst.
        return _fields.SequenceEqual(other._fields, ObjectComparerRest.Inst);
    }

    public bool Equals(IEquatableRecord obj)
    {
        // Any IEquatableRecord that is not a Record compares unequal.
        return Equals(obj as Record);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as Record);
    }

    public override int GetHashCode()
    {
        return _key.GetHashCode();
    }
}
