using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IWebViewSourceService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewSourceService : IWebViewSourceService
    {
        public Task<WebViewBannersInfo> GetReportBanners(Guid templateUid, ParameterValueInfo[] parameters, CancellationToken cancellationToken, int userId) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartCachedReportDataCollectionTask(Guid templateUid, string dataSetName, int userId, WebViewDataCollectionRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> ReportDataCollectionTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<object>> GetCollectedReportSectionData(Guid templateUid, string sectionId, int userId, WebViewDataRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartReportDataSetPreparationTask(Guid templateUid, string dataSetName, int userId, ReportDataPreparationRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartCachedReportDataSetPreparationTask(Guid templateUid, string dataSetName, int userId, CachedReportDataPreparationRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<object>> GetCollectedReportData(Guid templateUid, string dataSetName, int userId, WebViewDataRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IReadOnlyList<object>> ForwardReadPreparedReportDataSet(int userId, int batchSize, WebViewDataRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
