using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IWebViewExportService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewExportService : IWebViewExportService
    {
        public Task<AsyncTaskStatus> WebViewReportExportStartAsyncTask(WebViewExportRequest request, int userId, int? sharedReportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> WebViewExportAsyncTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task WebViewPreviewCount(WebViewCountRequest countRequest, int userId, bool isExport, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
