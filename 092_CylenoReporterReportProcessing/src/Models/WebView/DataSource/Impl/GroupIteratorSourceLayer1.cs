/*
 * Builds a one-level grouping key from a record by formatting the value of the first configured
 * grouping property.
 */
using System.Collections.Generic;
using System.Text.Json;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public class GroupIteratorSourceLayer1(
    IEnumerable<Grouping> groups,
    IReadOnlyDictionary<string, IValueFormatter> formatters
): GroupIteratorSourceBase<GroupIteratorLayer1>(groups, formatters)
{
    /// <summary>
    /// This needs at least one grouping; otherwise indexing GroupFormatters throws
    /// IndexOutOfRangeException.
    /// </summary>
    public override GroupIteratorLayer1 CreateIterator(JsonElement record) => new (
        Group1: GetValue(record, GroupFormatters[0]));
}
