/*
 * Produces data for a web view report's sections: a paged result for a section id, and lists of
 * parameter, summary and virtual chart entries.
 */
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Sections;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

public interface IWebViewSectionDataService
{
    /// <summary>
    /// Identifies the section only by a string id; unlike the other methods, it takes no report or
    /// section configuration.
    /// </summary>
    Task<IPage<object>> GetPaginatedSectionData(
        string sectionId,
        ICollectableResource<WebViewContextDto> collectableResource,
        SortAndFindQuery query,
        CancellationToken cancellationToken);

    /// <summary>
    /// The three list methods share one signature of report, resource, section configuration and
    /// token, and differ only in the entry type they return.
    /// </summary>
    Task<IList<WebViewParameterSectionEntry>> GetParametersSectionData(
        IWebViewReport report,
        ICollectableResource<WebViewContextDto> collectableResource,
        IWebViewSectionConfiguration sectionConfiguration,
        CancellationToken cancellationToken);

    Task<IList<WebViewSummarySectionInfo>> GetSummarySectionData(
        IWebViewReport report,
        ICollectableResource<WebViewContextDto> collectableResource,
        IWebViewSectionConfiguration sectionConfiguration,
        CancellationToken cancellationToken);

    Task<IList<VirtualChartSectionInfo>> GetVirtualChartSections(
        IWebViewReport report,
        ICollectableResource<WebViewContextDto> collectableResource,
        IWebViewSectionConfiguration sectionConfiguration,
        CancellationToken cancellationToken);
}
