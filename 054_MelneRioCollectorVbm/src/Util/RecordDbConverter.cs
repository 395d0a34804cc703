/*
 * Lets EF Core store a Record in a string column as JSON and read it back. Both directions use one
 * shared serializer setup. Any failure, including a null value, surfaces as an
 * InvalidCastException whose message starts with the converter's name.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using MelneRio.Collector.Vbm.CollectorModels;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace MelneRio.Collector.Vbm.Util;

/// <summary>
/// Value converter used to map <see cref="Record"/> to a <see langword="string"/> converting a value from CLR
///  to DB (serialize to JSON string) and back (deserialize).
/// </summary>
internal class RecordDbConverter : ValueConverter<Record, string>
{
    /// <summary>
    /// TypeNameHandling.All writes $type metadata, so a subtype of Record deserializes back to the
    /// same subtype. The invariant culture keeps numbers and dates independent of the machine's
    /// locale.
    /// </summary>
    private static readonly JsonSerializerSettings JsonSettings = new()
    {
        Culture = CultureInfo.InvariantCulture,
        TypeNameHandling = TypeNameHandling.All
    };

    public static ValueConverter Instance { get; } = new RecordDbConverter();

    public RecordDbConverter(ConverterMappingHints? mappingHints = null)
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
            // The original exception is kept as the InnerException.
            throw new InvalidCastException($"{nameof(RecordDbConverter)}: " + ex.Message, ex);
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
            throw new InvalidCastException($"{nameof(RecordDbConverter)}: " + ex.Message, ex);
        }
    }
}
