/*
 * Shared base for building grouping keys from JSON records. The constructor pairs each grouping
 * property with its formatter. Subclasses call GetValue once per level to read that property from
 * a record and format it as a string. The resulting key structs then decide which group headers to
 * emit through their EnumerateGroups method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public abstract class GroupIteratorSourceBase<T>(
    IEnumerable<Grouping> groups,
    IReadOnlyDictionary<string, IValueFormatter> formatters
): IGroupIteratorSource<T> where T: struct, IGroupIterator<T>, IEquatable<T>
{
    /// <summary>
    /// The array keeps the order of groups, so index 0 is the outermost level. The dictionary
    /// indexer throws KeyNotFoundException when a grouping property has no formatter.
    /// </summary>
    protected readonly KeyValuePair<string, IValueFormatter>[] GroupFormatters = groups
        .Select(g => KeyValuePair.Create(g.Property, formatters[g.Property])).ToArray();

    protected static string GetValue(JsonElement record, KeyValuePair<string, IValueFormatter> formatterEntry)
    {
        var (property, formatter) = formatterEntry;
        // The raw JSON value is converted to the formatter's declared value type before it is
        // formatted.
        var value = JElementValueConverter.GetObjectValue(
            GetProperty(record, property), formatter.FormatterValueType);
        return formatter.Format(value);
    }
    
    private static JsonElement GetProperty(JsonElement record, string property)
    {
        // A missing property is not treated as an error here: the out value stays at its default
        // and is passed on. TryGetProperty throws if the record is not a JSON object.
        record.TryGetProperty(property, out var val);
        return val;
    }

    public abstract T CreateIterator(JsonElement record);
}
