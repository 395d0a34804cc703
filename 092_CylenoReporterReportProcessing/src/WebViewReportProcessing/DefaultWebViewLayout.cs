/*
 * Builds a default web view layout from a report template by walking its sections in order. Chart
 * sections become chart blocks, while table and overview sections become table layouts kept in two
 * separate lists. Any other section type is only logged. Table layouts take their columns, default
 * grouping and default sorting from the section's JSON data, converted into layout JSON arrays.
 * Every layout gets A4 portrait page parameters and leaves the report builder and global filters
 * unset.
 */
using Newtonsoft.Json.Linq;
using Serilog;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Table;
using Cyleno.Reporter.ReportProcessing.WebViewReportProcessing.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.ReportProcessing.WebViewReportProcessing;

public static class DefaultWebViewLayout
{
    public static WebViewLayoutInfo CreateDefaultWebViewLayout(WebViewReportTemplate template, ILogger logger)
    {
        var chartBlocks = new List<WebViewChartBlockInfo>();
        var tables = new List<WebViewTableLayoutInfo>();
        var overviewTables = new List<WebViewTableLayoutInfo>();

        foreach (var section in template.Sections)
        {
            switch (section.Type)
            {
                case WebViewSectionType.Chart:
                {
                    // Section data is JSON; a chart with no style or no size falls back to the "m"
                    // size.
                    var data = section.Data.ToObject<WebViewChart>();
                    var chartBlock = new WebViewChartBlockInfo
                    {
                        Id = section.Id,
                        Size = data.Style?.Size ?? "m"
                    };
                    chartBlocks.Add(chartBlock);
                    break;
                }
                case WebViewSectionType.Table:
                case WebViewSectionType.Overview:
                {
                    // Table and overview sections share one layout builder and differ only in
                    // which list receives the result.
                    var tableInfo = CreateTableLayout(section);
                    switch (section.Type)
                    {
                        case WebViewSectionType.Overview:
                            overviewTables.Add(tableInfo);
                            break;
                        case WebViewSectionType.Table:
                            tables.Add(tableInfo);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(WebViewSection.Type), section.Type, "Unknown section type.");
                    }

                    break;
                }
                default:
                    // Unhandled section types do not stop the build; they are logged and left out
                    // of the layout.
                    logger.Info($"No layout patch for section type \"{section.Type}\"");
                    break;
            }
        }

        // Charts stays null when no chart section was seen, while Tables and OverviewTables are
        // always arrays, empty if nothing matched; entries keep the template's section order.
        return new WebViewLayoutInfo
        {
            ReportTemplateId = template.Uid,
            Charts = chartBlocks.Count == 0
                ? null
                : new WebViewChartLayoutInfo
                {
                    ChartBlocks = chartBlocks.ToArray()
                },
            Tables = tables.ToArray(),
            OverviewTables = overviewTables.ToArray(),
            PageParameters = GetDefaultPageParameters(),
            ReportBuilder = null,
            GlobalFilters = null
        };
    }

    private static WebViewTableLayoutInfo CreateTableLayout(WebViewSection section)
    {
        var data = section.Data.ToObject<WebViewTable>();
        var layoutGrouping = GetLayoutGrouping(data.DefaultGrouping);
        var layoutSorting = GetLayoutSorting(data.DefaultSorting);
        GetLayoutFiltering(data.DefaultFilters);

        return new WebViewTableLayoutInfo
        {
            Id = section.Id,
            Columns = data.Columns.Select((column, index) => new WebViewTableColumnInfo
            {
                Id = column.Field,
                Order = index,
                Size = column.Width ?? 100,
                Visible = !column.Hidden
            }).ToArray(),
            Hidden = false,
            Sorting = layoutSorting,
            GroupBy = layoutGrouping,
            Filters = null
        };
    }

    private static JObject? GetLayoutFiltering(JArray? defaultFiltering)
    {
        if (defaultFiltering == null) return null;

        var filters = defaultFiltering.ToObject<Filtering[]>()
            .Select(f => new FilterExpressionModel(f.Field, new FilterValueModel(f.Value, default, default), f.GetFilterOperation(), null))
            .Where(f => f.Operation != default)
            .ToArray();

        if (filters.Length == 0) return null;

        return filters.Length == 1
            ? JObject.FromObject(new AggregateExpressionModel(filters, Operation.And))
            :
            JObject.FromObject(new AggregateExpressionModel(new IFilterExpression[]
            {
                new AggregateExpressionModel(filters, Operation.Or)
            }, Operation.And));
    }

    private static JArray GetLayoutGrouping(JArray? defaultGrouping)
    {
        // With no default grouping this returns an empty array, whereas missing sorting yields
        // null.
        if (defaultGrouping == null) return [];

        // Each entry is read as a string property name and grouped ascending, so ["Region","Year"]
        // becomes two groupings, both Asc.
        return JArray.FromObject(defaultGrouping
            .Select(t => t.Value<string>())
            .Select(p => new Grouping
            {
                Property = p,
                Sorting = Direction.Asc
            }));
    }

    private static JArray? GetLayoutSorting(JArray? defaultSorting)
    {
        if (defaultSorting == null) return null;

        // Sorting entries are mapped one to one into layout sortings, keeping property and
        // direction.
        return JArray.FromObject(defaultSorting.ToObject<Sorting[]>()
            .Select(s => new ReportLayoutSorting(s.Property, s.Direction))
            .ToArray());
    }

    private static WebViewPageParametersInfo GetDefaultPageParameters()
    {
        return new WebViewPageParametersInfo
        {
            PageFormat = WebViewPageFormat.A4,
            PageOrientation = WebViewPageOrientation.Portrait,
            UseActualWidth = false
        };
    }
}
