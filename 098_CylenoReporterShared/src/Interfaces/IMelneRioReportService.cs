/*
 * Declares report-building operations: listing VMR reports and producing offline, template-based,
 * scheduled web-view and interactive web-view outputs for a user. Most take a cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface IMelneRioReportService
{
    /// <summary>
    /// Both filters are nullable, so callers may pass null for the report id, the folder id or
    /// both.
    /// </summary>
    Task<List<VmrReportDto>> GetVmrReports(int? reportId, int? folderId, CancellationToken cancellationToken);

    /// <summary>
    /// The session id and the token are optional, so a scheduled build can run without a session.
    /// </summary>
    Task<ReportResultDataDto> BuildScheduledOfflineReport(int reportId, int userId, int? sessionId = null, CancellationToken cancellationToken = default);
    
    Task<ReportResultDataDto> BuildOfflineReport(int reportId, int userId, CancellationToken cancellationToken);

    Task<ReportResultDataDto> BuildOfflineReportTemplate(int templateId, int userId, IDictionary<string, string> parameters, CancellationToken cancellationToken);

    /// <summary>
    /// Unlike the scheduled offline build, the session id here is required and the export format
    /// must be given.
    /// </summary>
    Task<ReportResultDataDto> BuildScheduleWebViewReport(int reportId, int userId, int sessionId, WebViewExportFormats exportFormat, CancellationToken cancellationToken);

    /// <summary>
    /// Returns a FileResourceContext rather than report data; the shared report id is nullable for
    /// reports that are not shared.
    /// </summary>
    Task<FileResourceContext> BuildWebViewReport(ReportHeaderDto reportHeader, Guid resourceId, Guid userScopeId, WebViewSessionInfo session, WebViewLayoutInfo layoutConfiguration, WebViewExportInfo exportConfiguration, int userId, int? sharedReportId, CancellationToken cancellationToken);
}
