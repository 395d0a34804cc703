using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IMelneRioReportService in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class MelneRioReportService : IMelneRioReportService
    {
        public Task<List<VmrReportDto>> GetVmrReports(int? reportId, int? folderId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportResultDataDto> BuildScheduledOfflineReport(int reportId, int userId, int? sessionId = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<ReportResultDataDto> BuildOfflineReport(int reportId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportResultDataDto> BuildOfflineReportTemplate(int templateId, int userId, IDictionary<string, string> parameters, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportResultDataDto> BuildScheduleWebViewReport(int reportId, int userId, int sessionId, WebViewExportFormats exportFormat, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<FileResourceContext> BuildWebViewReport(ReportHeaderDto reportHeader, Guid resourceId, Guid userScopeId, WebViewSessionInfo session, WebViewLayoutInfo layoutConfiguration, WebViewExportInfo exportConfiguration, int userId, int? sharedReportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
