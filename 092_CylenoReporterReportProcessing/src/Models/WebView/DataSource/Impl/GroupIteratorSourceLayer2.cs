/*
 * Builds a two-level grouping key from a record by formatting the values of the first two
 * configured grouping properties, outer level first.
 */
using System.Collections.Generic;
using System.Text.Json;

using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public class GroupIteratorSourceLayer2(
    IEnumerable<Grouping> groups,
    IReadOnlyDictionary<string, IValueFormatter> formatters
): GroupIteratorSourceBase<GroupIteratorLayer2>(groups, formatters)
{
    /// <summary>
    /// This needs at least two groupings. Any extra groupings are ignored.
    /// </summary>
    public override GroupIteratorLayer2 CreateIterator(JsonElement record) => new (
        Group1: GetValue(record, GroupFormatters[0]),
        Group2: GetValue(record, GroupFormatters[1]));
}
