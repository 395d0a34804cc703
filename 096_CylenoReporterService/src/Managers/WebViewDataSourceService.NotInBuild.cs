using System;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using MelneRio.Reporter.DocGen.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IWebViewDataSourceService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewDataSourceService : IWebViewDataSourceService
    {
        public Task<IPage<object>> GetWebViewReportPagedData( ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo, IReadOnlyDictionary<string, IValueFormatter> formatters, IReadOnlyDictionary<string, IValueFormatter> invariantFormatters, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<IFormattedObject>> GetWebViewReportData( ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo, IReadOnlyDictionary<string, IValueFormatter> formatters, IReadOnlyDictionary<string, IValueFormatter> invariantFormatters, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IDataSource> GetWebViewReportDataSource( ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo, IReadOnlyDictionary<string, IValueFormatter> formatters, SortAndFindQuery query, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<IDataSourceGroup> GetWebViewReportDataSourceGroup( ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo, IReadOnlyDictionary<string, IValueFormatter> formatters, ICollection<Grouping> groupBy, SortAndFindQuery query, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
    }
}
