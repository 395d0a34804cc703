using System;
using Cyleno.Reporter.ReportProcessing.Rendering;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Sections;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IWebViewSectionDataService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewSectionDataService : IWebViewSectionDataService
    {
        public Task<IPage<object>> GetPaginatedSectionData( string sectionId, ICollectableResource<WebViewContextDto> collectableResource, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IList<WebViewParameterSectionEntry>> GetParametersSectionData( IWebViewReport report, ICollectableResource<WebViewContextDto> collectableResource, IWebViewSectionConfiguration sectionConfiguration, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IList<WebViewSummarySectionInfo>> GetSummarySectionData( IWebViewReport report, ICollectableResource<WebViewContextDto> collectableResource, IWebViewSectionConfiguration sectionConfiguration, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IList<VirtualChartSectionInfo>> GetVirtualChartSections( IWebViewReport report, ICollectableResource<WebViewContextDto> collectableResource, IWebViewSectionConfiguration sectionConfiguration, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
