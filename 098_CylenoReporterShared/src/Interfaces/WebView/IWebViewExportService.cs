using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.WebView;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// Web view exports run as background tasks; previews are counted per user.
    /// </summary>
    public interface IWebViewExportService
    {
        Task<AsyncTaskStatus> WebViewReportExportStartAsyncTask(WebViewExportRequest request, int userId, int? sharedReportId, CancellationToken cancellationToken);

        /// <summary>
        /// The status is looked up by task id together with the user id.
        /// </summary>
        Task<AsyncTaskStatus> WebViewExportAsyncTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken);

        /// <summary>
        /// The same call counts both kinds, told apart by isExport.
        /// </summary>
        Task WebViewPreviewCount(WebViewCountRequest countRequest, int userId, bool isExport, CancellationToken cancellationToken);
    }
}
