// Stands in for the backup server's data service: evaluation of the filters the requester builds from WQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using pelrinor;

namespace BackupServerStandIn;

/// <summary>
/// Evaluates a GeneralFilter on an object: a simple filter compares one field (named as in the
/// proto, its JSON or its C# name, any case; a field of its key too) with a value; a composed
/// filter joins simple and composed ones with and/or. Numbers and times compare by value, other
/// text without case.
/// </summary>
public static class Filter
{
    public static bool Matches(IMessage item, GeneralFilter filter) =>
        filter.Composed is { } composed ? Matches(item, composed)
        : filter.Simple is not { } simple || Matches(item, simple);

    private static bool Matches(IMessage item, ComposedFilter filter)
    {
        var results = filter.Simples.Select(simple => Matches(item, simple))
            .Concat(filter.ComposedFilters.Select(composed => Matches(item, composed)));
        return filter.Type == ComposedFilter.Types.Type.Or ? results.Any(result => result) : results.All(result => result);
    }

    private static bool Matches(IMessage item, SimpleFilter filter)
    {
        var field = FieldOf(item, filter.FieldName);
        // The requester gives a key's fields (InstanceUid) as the object's own.
        if (field is null && item.Descriptor.FindFieldByName("key")?.Accessor.GetValue(item) is IMessage key)
            (item, field) = (key, FieldOf(key, filter.FieldName));
        if (field is null)
            return false;

        var value = Text(item, field);
        return filter.Operation switch
        {
            SimpleFilter.Types.Operation.IsNull => value is null,
            SimpleFilter.Types.Operation.IsNotNull => value is not null,
            _ when value is null => false,
            SimpleFilter.Types.Operation.Eq => Compare(value, filter.Value) == 0,
            SimpleFilter.Types.Operation.Neq => Compare(value, filter.Value) != 0,
            SimpleFilter.Types.Operation.L => Compare(value, filter.Value) < 0,
            SimpleFilter.Types.Operation.Le => Compare(value, filter.Value) <= 0,
            SimpleFilter.Types.Operation.Bg => Compare(value, filter.Value) > 0,
            SimpleFilter.Types.Operation.Bge => Compare(value, filter.Value) >= 0,
            _ => false
        };
    }

    private static FieldDescriptor? FieldOf(IMessage item, string name) =>
        item.Descriptor.Fields.InFieldNumberOrder().FirstOrDefault(field =>
            string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase)
            || string.Equals(field.JsonName, name, StringComparison.OrdinalIgnoreCase)
            || string.Equals(field.PropertyName, name, StringComparison.OrdinalIgnoreCase));

    private static int Compare(string value, string other)
    {
        if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)
            && decimal.TryParse(other, NumberStyles.Float, CultureInfo.InvariantCulture, out var otherNumber))
            return number.CompareTo(otherNumber);
        if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var time)
            && DateTime.TryParse(other, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var otherTime))
            return time.CompareTo(otherTime);
        return string.Compare(value, other, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The field's value as text; null when a message field (a wrapper such as StringValue too) is
    /// unset. A wrapper gives its value, a key its first field, a time its ISO 8601 form.
    /// </summary>
    public static string? Text(IMessage item, FieldDescriptor field) => field.Accessor.GetValue(item) switch
    {
        null => null,
        Timestamp timestamp => timestamp.ToDateTime().ToString("o", CultureInfo.InvariantCulture),
        IMessage message when message.Descriptor.Fields.InFieldNumberOrder().Count > 0 =>
            Text(message, message.Descriptor.Fields.InFieldNumberOrder()[0]),
        IMessage => null,
        bool flag => flag ? "true" : "false",
        IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
        var other => other.ToString()
    };
}
