/*
 * Stores only the key members of a Record as JSON in a string column and reads them back. It works
 * like RecordDbConverter, except that its contract resolver skips every member not marked with
 * RecordKeyAttribute. A Record read back through it therefore has only its key members filled, and
 * the others keep whatever the type's construction gives them. Failures, including null input,
 * surface as InvalidCastException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using MelneRio.Collector.Vbm.CollectorModels;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace MelneRio.Collector.Vbm.Util;

/// <summary>
/// Value converter used to map record key <see cref="Record"/> to a <see langword="string"/> converting a value from CLR
///  to DB (serialize to JSON string) and back (deserialize).
/// </summary>
internal class RecordKeyDbConverter : ValueConverter<Record, string>
{
    private static readonly JsonSerializerSettings JsonSettings = new()
    {
        Culture = CultureInfo.InvariantCulture,
        TypeNameHandling = TypeNameHandling.All,
        ContractResolver = KeyOnlyContractResolver.Instance,
    };

    public static ValueConverter Instance { get; } = new RecordKeyDbConverter();

    public RecordKeyDbConverter(ConverterMappingHints? mappingHints = null)
        : base(
            clrProp => ConvertToProviderFunc(clrProp),
            sqlProp => ConvertFromProviderFunc(sqlProp),
            mappingHints)
    {
    }

    private static string ConvertToProviderFunc(Record record)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(record, nameof(record));
            return JsonConvert.SerializeObject(record, typeof(Record), JsonSettings);
        }
        catch (Exception ex)
        {
            throw new InvalidCastException($"{nameof(RecordKeyDbConverter)}: " + ex.Message, ex);
        }
    }

    private static Record ConvertFromProviderFunc(string value)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(value, nameof(value));
            return (Record)JsonConvert.DeserializeObject(value, typeof(Record), JsonSettings)!;
        }
        catch (Exception ex)
        {
            throw new InvalidCastException($"{nameof(RecordKeyDbConverter)}: " + ex.Message, ex);
        }
    }

    public class KeyOnlyContractResolver : DefaultContractResolver
    {
        public static readonly KeyOnlyContractResolver Instance = new();

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // A member is kept only when RecordKeyAttribute is applied directly to it. Ignored
            // drops every other member on both write and read, while TypeNameHandling still adds
            // the $type entry.
            property.Ignored = member.CustomAttributes.FirstOrDefault(
                                   a => a.AttributeType == typeof(RecordKeyAttribute)) == null;
            return property;
        }
    }
}
