/*
 * Builds a three-level grouping key from a record by formatting the values of the first three
 * configured grouping properties, outer level first.
 */
using System.Collections.Generic;
using System.Text.Json;

using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public class GroupIteratorSourceLayer3(
    IEnumerable<Grouping> groups,
    IReadOnlyDictionary<string, IValueFormatter> formatters
): GroupIteratorSourceBase<GroupIteratorLayer3>(groups, formatters)
{
    /// <summary>
    /// This needs at least three groupings. Their order decides which level restarts the ones below
    /// it.
    /// </summary>
    public override GroupIteratorLayer3 CreateIterator(JsonElement record) => new (
        Group1: GetValue(record, GroupFormatters[0]),
        Group2: GetValue(record, GroupFormatters[1]),
        Group3: GetValue(record, GroupFormatters[2]));
}
