/*
 * Builds keys from values assigned by member name. The constructor registers each key member's
 * name and type, Set converts and stores a value, and Create turns the stored fields into a Key
 * tagged with the class id. Name lookups ignore case, and partial keys are not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class ClassKeyFactory : IKeyFactory, IEnumerable
{
    private readonly Guid _classId;
    private readonly Dictionary<string, KeyFactoryField> _fields = new(StringComparer.OrdinalIgnoreCase);

    public ClassKeyFactory(Guid classId, params (string, Type)[] keyMembersNames)
    {
        _classId = classId;
        // A name repeated in a different case overwrites the earlier entry, leaving a single
        // field.
        foreach (var (keyMemberName, keyMemberType) in keyMembersNames)
        {
            _fields[keyMemberName] = new KeyFactoryField
            {
                Name = keyMemberName,
                Type = keyMemberType
            };
        }
    }

    /// <summary>
    /// Each Field reads the stored value through a lambda, so it sees the value current when the
    /// lambda runs rather than when Create was called.
    /// </summary>
    public IKey Create() => new Key(_classId, _fields.Select(p => new Field(p.Value.Name, () => p.Value.Value, p.Value.Type)).ToArray());
    public IPartialKey CreatePartial() => throw new NotSupportedException();

    /// <summary>
    /// An unknown name throws KeyNotFoundException from the dictionary indexer.
    /// </summary>
    public void Set(string name, object value) => _fields[name].Value = ConvertValue(value, _fields[name].Type);

    /// <summary>
    /// Strings headed for Guid or enum types are parsed, because Convert.ChangeType handles
    /// neither. Everything else goes through the invariant culture, e.g. "42" to int gives 42.
    /// </summary>
    private static object ConvertValue(object value, Type type)
    {
        if (value is string text && type == typeof(Guid))
            return Guid.Parse(text);
        if (value is string enumText && type.IsEnum)
            return Enum.Parse(type, enumText);
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
    public void Reset(string name) => _fields[name].Value = null;
    public void Clear()
    {
        foreach (KeyFactoryField field in _fields.Values)
            field.Value = null;
    }

    public IEnumerator GetEnumerator() => _fields.Values.GetEnumerator();

    IEnumerator IKeyFactory.GetEnumerator() => _fields.Values.GetEnumerator();

    private class KeyFactoryField : IKeyFactoryField
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; }
    }
}
