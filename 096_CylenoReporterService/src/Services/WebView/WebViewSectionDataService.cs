using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Parameter;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Summary;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Table;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Sections;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// The data of a web view's sections, read from the report's prepared data sets: a page of a table's or chart's
    /// rows for the viewer, the parameter lines (a parameter's value, the values a data set gives for the chosen
    /// items, or a list of such), the summary lines, and the charts a virtual chart expands into (one per group of
    /// its data set).
    /// </summary>
    public class WebViewSectionDataService : IWebViewSectionDataService
    {
        private readonly IWebViewDataSourceService _dataSources;

        public WebViewSectionDataService(IWebViewDataSourceService dataSources)
        {
            _dataSources = dataSources;
        }

        public Task<IPage<object>> GetPaginatedSectionData(string sectionId, ICollectableResource<WebViewContextDto> collectableResource, SortAndFindQuery query,
            CancellationToken cancellationToken)
        {
            var report = Report(collectableResource);
            // Only tables and charts have rows. A chart passes no columns, so its data set info is
            // built without a column list.
            var (dataSet, columns, formatters, invariant, sectionQuery) = report.GetSection(sectionId) switch
            {
                TableSectionConfiguration table => (table.DataSet, table.Columns, table.Formatters, table.InvariantFormatters, table.Query),
                ChartSectionConfiguration chart => (chart.DataSet, null, chart.Formatters, chart.InvariantFormatters, chart.Query),
                _ => throw new BadRequestException($"The section \"{sectionId}\" has no rows")
            };
            // The viewer's page, sort and filter within the section's rows (its filter) and columns.
            var pageQuery = query ?? new SortAndFindQuery();
            // The caller's query object, when given, is changed in place.
            if (sectionQuery != null)
            {
                // Filters are combined with And: section filter A and viewer filter B give A AND
                // B. When only one exists, it is used alone.
                pageQuery.Filter = pageQuery.Filter == null ? sectionQuery.Filter
                    : sectionQuery.Filter == null ? pageQuery.Filter
                    : new AggregateFilterExpression { Operation = Operation.And, Items = [sectionQuery.Filter, pageQuery.Filter] };
                // A non-empty viewer sort wins; otherwise the section's sort applies. Selected
                // properties come from the section only when the viewer gives none.
                pageQuery.Sort = pageQuery.Sort is { Length: > 0 } ? pageQuery.Sort : sectionQuery.Sort;
                pageQuery.SelectedProperties ??= sectionQuery.SelectedProperties;
            }

            return _dataSources.GetWebViewReportPagedData(collectableResource, report.GetDataSetInfo(dataSet, columns), formatters, invariant, pageQuery, cancellationToken);
        }

        public async Task<IList<WebViewParameterSectionEntry>> GetParametersSectionData(IWebViewReport report, ICollectableResource<WebViewContextDto> collectableResource,
            IWebViewSectionConfiguration sectionConfiguration, CancellationToken cancellationToken)
        {
            var entries = new List<WebViewParameterSectionEntry>();
            // The configuration must be a parameters section; the cast throws otherwise.
            foreach (var source in ((ParametersSectionConfiguration)sectionConfiguration).ParameterSources)
            {
                var (name, value) = await Parameter((WebViewReport)report, collectableResource, source, cancellationToken);
                // A source of an unknown kind yields a null name and is left out.
                if (name != null)
                    entries.Add(new WebViewParameterSectionEntry(name, value));
            }

            return entries;
        }

        private async Task<(string Name, string Value)> Parameter(WebViewReport report, ICollectableResource<WebViewContextDto> resource, IParameterSourceConfiguration source,
            CancellationToken cancellationToken)
        {
            switch (source)
            {
                case ParameterValueSourceConfiguration value:
                    // Value "10" with postfix "days" gives "10 days". An empty postfix adds
                    // nothing.
                    return (value.ParameterName, string.IsNullOrEmpty(value.PostfixPartValue) ? value.ParameterValue : $"{value.ParameterValue} {value.PostfixPartValue}");
                case DataSetValueSourceConfiguration dataSet:
                {
                    // Reads every row of the data set, with no paging or filter.
                    var rows = await _dataSources.GetWebViewReportData(resource, report.GetDataSetInfo(dataSet.DataSet), dataSet.Formatters,
                        ImmutableDictionary<string, IValueFormatter>.Empty, new SortAndFindQuery(), cancellationToken);
                    // With no chosen values, all rows count. Otherwise only rows whose filter
                    // field holds a chosen value count. Empty texts are dropped and repeats kept
                    // once, in row order, then joined by ", ".
                    var values = rows
                        .Where(r => dataSet.SelectParameterValues == null || r.TryGetValue(dataSet.FilterFieldName, out var key) && dataSet.SelectParameterValues.Contains(key))
                        .Select(r => r.TryGetValue(dataSet.SelectFieldName, out var text) ? text : null)
                        .Where(v => !string.IsNullOrEmpty(v)).Distinct().ToList();
                    return (dataSet.ParameterDisplayName, string.Join(", ", values));
                }
                case ArrayValueSourceConfiguration array:
                {
                    var parts = new List<string>();
                    // Nested sources resolve recursively. Empty values are skipped, so connector
                    // "or" with parts "a", "" and "b" gives "a or b".
                    foreach (var item in array.ParameterSources)
                        if ((await Parameter(report, resource, item, cancellationToken)).Value is { Length: > 0 } part)
                            parts.Add(part);
                    return (array.ParameterDisplayName, string.Join($" {array.Connector} ", parts));
                }
                default:
                    return (null, null);
            }
        }

        public async Task<IList<WebViewSummarySectionInfo>> GetSummarySectionData(IWebViewReport report, ICollectableResource<WebViewContextDto> collectableResource,
            IWebViewSectionConfiguration sectionConfiguration, CancellationToken cancellationToken)
        {
            var webView = (WebViewReport)report;
            var groups = new List<WebViewSummarySectionInfo>();
            // A null group list gives no groups.
            foreach (var group in ((SummarySectionConfiguration)sectionConfiguration).SummaryGroupConfiguration ?? [])
            {
                // When columns are listed, their formatters replace the group's.
                var formatters = group.Columns?.ToDictionary(c => c.Id, c => c.Formatter) ?? group.Formatters;
                var rows = (await _dataSources.GetWebViewReportData(collectableResource, webView.GetDataSetInfo(group.DataSet), formatters,
                    ImmutableDictionary<string, IValueFormatter>.Empty, group.Query ?? new SortAndFindQuery(), cancellationToken)).ToList();
                var entries = new List<WebViewSummarySectionEntry>();
                if (group.Columns != null)
                {
                    // Listed columns read only the first row. A missing row or field gives "".
                    var first = rows.FirstOrDefault();
                    entries.AddRange(group.Columns.Select(c => new WebViewSummarySectionEntry(c.Name, first != null && first.TryGetValue(c.Id, out var v) ? v : "", c.Indent)));
                }
                else if (group.ColumnsMapping is { } mapping)
                {
                    // A mapping gives one entry per row, in row order.
                    foreach (var (row, index) in rows.Select((r, i) => (r, i)))
                    {
                        // PropertyValue's column comes first, then the additional columns.
                        // Non-empty texts are joined by single spaces.
                        var value = string.Join(" ", new[] { mapping.PropertyValue }.Concat(mapping.AdditionalColumns ?? [])
                            .Select(c => row.TryGetValue(c, out var text) ? text : null).Where(t => !string.IsNullOrEmpty(t)));
                        // A missing, non-numeric or out-of-range (0 to 65535) indent leaves 0,
                        // since TryParse sets 0 on failure.
                        ushort.TryParse(mapping.PropertyIndent != null && row.TryGetValue(mapping.PropertyIndent, out var indentText) ? indentText : null, out var indent);
                        // None zeroes every indent. AllExceptFirst zeroes only the first row's.
                        if (mapping.IndentBehaviour == WebViewIndentBehaviour.None || mapping.IndentBehaviour == WebViewIndentBehaviour.AllExceptFirst && index == 0)
                            indent = 0;
                        entries.Add(new WebViewSummarySectionEntry(row.TryGetValue(mapping.PropertyName, out var name) ? name : "", value, indent));
                    }
                }

                groups.Add(new WebViewSummarySectionInfo(group.Name, entries));
            }

            return groups;
        }

        public async Task<IList<VirtualChartSectionInfo>> GetVirtualChartSections(IWebViewReport report, ICollectableResource<WebViewContextDto> collectableResource,
            IWebViewSectionConfiguration sectionConfiguration, CancellationToken cancellationToken)
        {
            var chart = (VirtualChartSectionConfiguration)sectionConfiguration;
            var rows = await _dataSources.GetWebViewReportData(collectableResource, ((WebViewReport)report).GetDataSetInfo(chart.DataSet), chart.VirtualChartFormatters,
                chart.VirtualChartInvariantFormatters, chart.Query ?? new SortAndFindQuery(), cancellationToken);
            // One chart per distinct non-empty id, taking the first row's name for it; a missing
            // name falls back to the id.
            return rows.Select(r => (Id: r.TryGetValue(chart.SectionIdKey, out var id) ? id : null, Name: r.TryGetValue(chart.SectionNameKey, out var name) ? name : null))
                .Where(g => !string.IsNullOrEmpty(g.Id))
                .DistinctBy(g => g.Id)
                .Select(g => new VirtualChartSectionInfo(g.Id, g.Name ?? g.Id))
                .ToList();
        }

        /// <summary>
        /// Only a web view report has sections; any other report type is reported as not found.
        /// </summary>
        private static WebViewReport Report(ICollectableResource<WebViewContextDto> resource)
            => resource.GetContext().Report as WebViewReport ?? throw new ObjectNotFoundException("The report data has no web view report");
    }
}
