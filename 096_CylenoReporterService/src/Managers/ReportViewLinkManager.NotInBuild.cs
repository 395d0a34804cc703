using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.PublicAccess;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The members of the class's interface that no job of this build reaches; each throws NotSupportedException.
    /// </summary>
    public partial class ReportViewLinkManager
    {
        public Task<(Uri, HttpCookieDto)> GetReportTemplatePreviewLink(int reportPackId, int templateId, ParameterValueInfo[] parameters, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<(Uri, HttpCookieDto)> GetDeploymentProjectPreviewLink(int projectId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<(Uri, HttpCookieDto)> GetReportPreviewLink(int reportId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GenerateOfflineReport(int reportId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GenerateOfflineReportFromTemplate(int reportPackId, int templateId, ParameterValueInfo[] parameters, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<CheckingResult> CheckReportViewer(string uri) => throw new NotSupportedException("not part of this build");
        public Task<string> GetReportTemplateMonitorLink(int templateId, string monitorLinkParameters) => throw new NotSupportedException("not part of this build");
        public Task<LinkShareInfo> GetReportLinkShare(int reportId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<LinkShareInfo> SetReportLinkShare(int reportId, LinkShareUpdateRequest updateRequest, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GetOfflineReportAsyncTaskStatus(Guid taskId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GetReportExportAsyncTaskStatus(Guid taskId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GetReportImportAsyncTaskStatus(Guid taskId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> CancelAsyncTask(Guid taskId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<Uri> MakeFileLink(string linkTarget, string fileContentKey, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
