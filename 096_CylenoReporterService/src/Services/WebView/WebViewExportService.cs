using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// Exports of the report viewer: each export makes its file in the background among the user's generations;
    /// the task's id is the file's, and its result, once made, the file's id again (the generations list gives
    /// its link). A preview or an export of a report is counted in the report events.
    /// </summary>
    public class WebViewExportService : IWebViewExportService
    {
        private readonly IWebViewReportsGenerationService _generations;
        private readonly ICollectableResourceStorage<FileResourceKey, FileResourceContext> _files;
        // The exports started, by id with their user: a failed file leaves the storage, its failure is told here.
        private readonly System.Collections.Concurrent.ConcurrentDictionary<Guid, (int UserId, ICollectableResource<FileResourceContext> File)> _exports = new();

        public WebViewExportService(IWebViewReportsGenerationService generations, ICollectableResourceStorage<FileResourceKey, FileResourceContext> files)
        {
            _generations = generations;
            _files = files;
        }

        public async Task<AsyncTaskStatus> WebViewReportExportStartAsyncTask(WebViewExportRequest request, int userId, int? sharedReportId, CancellationToken cancellationToken)
        {
            // The generated file's key serves as the export task's id in every later status call.
            var file = await _generations.GenerateReport(new ReportHeaderDto(request.ReportName, request.ReportDescription, request.Layout.ReportTemplateId), request.ResourceId,
                request.Session, request.Layout, request.Export, userId, sharedReportId, cancellationToken);
            // The file must already be in the storage once generation has started; otherwise the
            // start fails. The entry is kept before counting, so status lookups find it.
            _exports[file.Key] = (userId, await _files.GetResource(new FileResourceKey(file.Key)) ?? throw new InternalErrorException("The export could not be started"));
            // The export is counted as an Export event when it starts, even if the file later
            // fails.
            await WebViewPreviewCount(new WebViewCountRequest { ReportId = request.ReportId, ReportName = request.ReportName }, userId, true, cancellationToken);
            return await Status(file.Key, userId);
        }

        public Task<AsyncTaskStatus> WebViewExportAsyncTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken) => Status(taskId, userId);

        public async Task WebViewPreviewCount(WebViewCountRequest countRequest, int userId, bool isExport, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // The definition is TemplateId when it is non-zero. Otherwise it is the definition of
            // ReportId's report. It is null with neither, or when that report is not found.
            int? definitionId = countRequest.TemplateId != 0 ? countRequest.TemplateId
                : countRequest.ReportId is { } reportId ? await context.RsReports.Where(r => r.Id == reportId).Select(r => (int?)r.RsReportDefinitionId).FirstOrDefaultAsync(cancellationToken)
                : null;
            context.AuditReportsEvents.Add(new AuditReportsEvent
            {
                EventTime = DateTimeOffset.Now,
                EventType = isExport ? ReportsEventType.Export : ReportsEventType.Preview,
                Status = EventStatus.Success,
                UserId = userId,
                ReportId = countRequest.ReportId,
                DefinitionId = definitionId,
                ReportName = countRequest.ReportName ?? "",
                ReportType = AuditReportType.WebView,
                SsrsServerName = ""
            });
            await context.SaveChangesAsync(cancellationToken);
        }

        /// <summary>
        /// Maps the file's collection state to the task state. Result is the error message on
        /// failure and the file id otherwise, even while running.
        /// </summary>
        private async Task<AsyncTaskStatus> Status(Guid fileId, int userId)
        {
            // Another user's export gets the same not-found answer as an unknown id.
            if (!_exports.TryGetValue(fileId, out var export) || export.UserId != userId)
                throw new ObjectNotFoundException($"Export \"{fileId}\" is not found");
            var result = await export.File.GetCollectionResult();
            return new AsyncTaskStatus
            {
                Id = fileId,
                State = result.Status switch
                {
                    ResourceStatus.Ready => AsyncTaskState.Completed,
                    ResourceStatus.Error => AsyncTaskState.Failed,
                    ResourceStatus.Canceled or ResourceStatus.Deleted => AsyncTaskState.Canceled,
                    ResourceStatus.Collecting => AsyncTaskState.Running,
                    _ => AsyncTaskState.Idle
                },
                Result = result.Status == ResourceStatus.Error ? result.Exception?.GetBaseException().Message ?? "The report could not be exported" : fileId
            };
        }
    }
}
