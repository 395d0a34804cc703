/*
 * Loads data set rows for a web view report from a collectable resource in four shapes: a page, a
 * formatted-object sequence, a data source, and a grouped data source. Each call takes the
 * resource, a WebViewDataSetInfo, value formatters keyed by string and a SortAndFindQuery.
 */
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

public interface IWebViewDataSourceService
{
    /// <summary>
    /// Returns one page of rows; unlike the data source methods, it also takes invariant formatters
    /// alongside the display formatters.
    /// </summary>
    Task<IPage<object>> GetWebViewReportPagedData(
        ICollectableResource<WebViewContextDto> collectableResource,
        WebViewDataSetInfo dataSetInfo,
        IReadOnlyDictionary<string, IValueFormatter> formatters,
        IReadOnlyDictionary<string, IValueFormatter> invariantFormatters,
        SortAndFindQuery query,
        CancellationToken cancellationToken);

    /// <summary>
    /// Takes the same inputs as the paged call but returns the whole result as formatted objects
    /// rather than a page.
    /// </summary>
    Task<IEnumerable<IFormattedObject>> GetWebViewReportData(
        ICollectableResource<WebViewContextDto> collectableResource,
        WebViewDataSetInfo dataSetInfo,
        IReadOnlyDictionary<string, IValueFormatter> formatters,
        IReadOnlyDictionary<string, IValueFormatter> invariantFormatters,
        SortAndFindQuery query,
        CancellationToken cancellationToken);

    public Task<IDataSource> GetWebViewReportDataSource(
        ICollectableResource<WebViewContextDto> collectableResource,
        WebViewDataSetInfo dataSetInfo,
        IReadOnlyDictionary<string, IValueFormatter> formatters,
        SortAndFindQuery query,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Adds a groupBy collection of Grouping values to the data source inputs; its cancellation
    /// token is optional as well.
    /// </summary>
    public Task<IDataSourceGroup> GetWebViewReportDataSourceGroup(
        ICollectableResource<WebViewContextDto> collectableResource,
        WebViewDataSetInfo dataSetInfo,
        IReadOnlyDictionary<string, IValueFormatter> formatters,
        ICollection<Grouping> groupBy,
        SortAndFindQuery query,
        CancellationToken cancellationToken = default);
}
