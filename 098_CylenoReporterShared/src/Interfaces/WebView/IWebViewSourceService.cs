using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// Report data for web views and the caching integration: banners, data collection and
    /// preparation tasks (started, then polled by task id) and the pages of the collected data.
    /// </summary>
    public interface IWebViewSourceService
    {
        Task<WebViewBannersInfo> GetReportBanners(Guid templateUid, ParameterValueInfo[] parameters, CancellationToken cancellationToken, int userId);

        Task<AsyncTaskStatus> StartCachedReportDataCollectionTask(Guid templateUid, string dataSetName, int userId, WebViewDataCollectionRequest request, CancellationToken cancellationToken);

        Task<AsyncTaskStatus> ReportDataCollectionTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken);

        Task<IPage<object>> GetCollectedReportSectionData(Guid templateUid, string sectionId, int userId, WebViewDataRequest request, CancellationToken cancellationToken);

        Task<AsyncTaskStatus> StartReportDataSetPreparationTask(Guid templateUid, string dataSetName, int userId, ReportDataPreparationRequest request, CancellationToken cancellationToken);

        Task<AsyncTaskStatus> StartCachedReportDataSetPreparationTask(Guid templateUid, string dataSetName, int userId, CachedReportDataPreparationRequest request, CancellationToken cancellationToken);

        Task<IPage<object>> GetCollectedReportData(Guid templateUid, string dataSetName, int userId, WebViewDataRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Reads the next batch (at most batchSize rows) of a prepared data set; an empty list ends it.
        /// </summary>
        Task<IReadOnlyList<object>> ForwardReadPreparedReportDataSet(int userId, int batchSize, WebViewDataRequest request, CancellationToken cancellationToken);
    }
}
