/*
 * Builds two kinds of reports: offline (VmrReport) reports generated from a stored UTF-8
 * definition resource, and web-view reports rendered to PDF or a CSV zip inside a file resource.
 * Each public method opens its own ReporterDbContext, loads and type-checks the report or
 * template, and writes a history row or an audit event. It then hands off to GenerateOfflineReport
 * or GenerateWebView. Those two share WriteSessionLog, which always writes to Serilog and, only
 * when a session id is given, also saves a TaskSessionLog row on the same context. Most failures
 * are logged and rewrapped as InternalErrorException, while BaseSqlUiException is rethrown
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Serilog.Events;
using MelneRio.Enums;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Rendering;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Entry point for building offline and web-view reports; it holds no mutable state of its own
    /// beyond the injected services, and every public call creates and disposes its own database
    /// context.
    /// </summary>
    public class MelneRioReportService : IMelneRioReportService
    {
        /// <summary>
        /// Static because the static helpers WriteSessionLog and GetUserDetails callers share it;
        /// one logger serves every instance.
        /// </summary>
        private static readonly ILogger Logger = LogProvider.GetLogger();

        private readonly ILicenseInformationService _licenseInformationService;
        private readonly IVmrReportDataProvider _vmrReportDataProvider;
        private readonly IReporterConfiguration _reporterConfiguration;
        private readonly Cyleno.Reporter.Service.Utilities.Interfaces.IReportProvider _reportProvider;
        private readonly Cyleno.Reporter.Service.Utilities.Interfaces.IWebViewReportDataContextService _reportDataContextService;
        private readonly IWebViewSessionService _webViewSessionService;
        private readonly Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.IWebViewSectionDataService _webViewSectionDataService;
        private readonly Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.IWebViewDataSourceService _webViewDataSourceService;
        private readonly ICaptureServiceFactory _captureServiceFactory;
        private readonly IFileStorageService _fileStorageService;

        // ReSharper disable once SuggestBaseTypeForParameter
        public MelneRioReportService(
            ILicenseInformationService licenseInformationService,
            IVmrReportDataProvider vmrReportDataProvider,
            IReporterConfiguration reporterConfiguration,
            Cyleno.Reporter.Service.Utilities.Interfaces.IReportProvider reportProvider,
            Cyleno.Reporter.Service.Utilities.Interfaces.IWebViewReportDataContextService reportDataContextService,
            IWebViewSessionService webViewSessionService,
            Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.IWebViewSectionDataService webViewSectionDataService,
            Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.IWebViewDataSourceService webViewDataSourceService,
            ICaptureServiceFactory captureServiceFactory,
            IFileStorageService fileStorageService)
        {
            _licenseInformationService = licenseInformationService;
            _vmrReportDataProvider = vmrReportDataProvider;
            _reporterConfiguration = reporterConfiguration;
            _reportProvider = reportProvider;
            _reportDataContextService = reportDataContextService;
            _webViewSessionService = webViewSessionService;
            _webViewSectionDataService = webViewSectionDataService;
            _webViewDataSourceService = webViewDataSourceService;
            _captureServiceFactory = captureServiceFactory;
            _fileStorageService = fileStorageService;
        }

        /// <summary>
        /// Loads a non-deleted user by id, projecting only the columns needed, and throws
        /// ObjectNotFoundException when none matches. The display name falls back to "Domain/Name"
        /// when DisplayName is null, so domain "DOM" and name "user1" give "DOM/user1".
        /// </summary>
        private static async Task<UserDetailsDto> GetUserDetails(ReporterDbContext context, int userId, CancellationToken cancellationToken)
        {
            var user = await context.CommonUsers
                .AsNoTracking()
                .Where(u => u.Deleted == null)
                .Select(u => new
                {
                    u.Id,
                    u.Name,
                    u.DisplayName,
                    u.Domain,
                    u.Sid,
                    u.RoleType
                })
                .SingleOrDefaultAsync(u => u.Id == userId, cancellationToken);

            if (user is null)
            {
                throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
            }

            // Only users with the Restricted role carry their SID forward; for every other role
            // the DTO gets null, which the web-view paths pass to UpdateUserSid.
            var userSid = user.RoleType == AccessTokenRole.Restricted ? user.Sid : null;
            return new UserDetailsDto(user.Id, user.DisplayName ?? $"{user.Domain}/{user.Name}", userSid);
        }

        /// <summary>
        /// Selects non-deleted VmrReport-type reports matching reportId or folderId (either
        /// condition suffices); when both are null the filter matches nothing and an empty list is
        /// returned. Each report is turned into a DTO with its definition text and a
        /// license-restriction flag.
        /// </summary>
        public async Task<List<VmrReportDto>> GetVmrReports(int? reportId, int? folderId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();

            var reports = await context.RsReports
                .Include(e => e.RsReportDefinition)
                .Include(e => e.RsReportParameterValues)
                .ThenInclude(e => e.ExtensionItemParameter)
                .Where(e => ((reportId != null && e.Id == reportId) || (folderId != null && e.RsFolderId == folderId)) && e.Deleted == null && e.RsReportDefinition.ReportType == ReportTemplateType.VmrReport)
                .ToListAsync(cancellationToken);

            var resources = new Dictionary<Guid, string>();
            // Where is evaluated lazily during the loop, so ContainsKey sees entries added in
            // earlier iterations; two reports sharing one definition Uid load the resource only
            // once.
            foreach (var report in reports.Where(report => !resources.ContainsKey(report.RsReportDefinition.Uid)))
            {
                resources.Add(report.RsReportDefinition.Uid, await LoadDefinitionResource(context, report.RsReportDefinitionId));
            }

            // Parameters here are keyed by the parameter's DisplayName, whereas the build methods
            // key them by Name; duplicate display names within one report make ToDictionary throw.
            var reportDtos = reports.Select(r => VmrReport.MakeVmrReportDto(r.Id, r.DisplayName, r.Description, r.RsReportParameterValues.ToDictionary(k => k.ExtensionItemParameter.DisplayName, v => v.Value), resources[r.RsReportDefinition.Uid])).ToList();
            await _licenseInformationService.GetLicenseInfo(cancellationToken);

            foreach (var dto in reportDtos)
            {
                // One restriction lookup per report; the flag is set only for LicenseExpired or
                // Export, and any other restriction type leaves it false.
                var restrictionTypes = new[] { RestrictionType.LicenseExpired, RestrictionType.Export };
                var restrictionsInfo = await _licenseInformationService.GetReportRestrictionsInfoAsync(dto.Id, cancellationToken);
                dto.RestrictedByLicense = restrictionTypes.Contains(restrictionsInfo.RestrictionType);
            }

            return reportDtos;
        }

        /// <summary>
        /// Scheduled variant of BuildOfflineReport: it passes sessionId through so progress and
        /// failures also land in the task session log. A missing report is written to that log
        /// before throwing, while a wrong report type throws without a log entry.
        /// </summary>
        public async Task<ReportResultDataDto> BuildScheduledOfflineReport(int reportId, int userId, int? sessionId = default, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();

            var report = await context.RsReports
                .Include(e => e.RsReportDefinition)
                .Include(e => e.RsReportParameterValues)
                .ThenInclude(e => e.ExtensionItemParameter)
                .AsNoTracking()
                .SingleOrDefaultAsync(r => r.Deleted == null && r.Id == reportId, cancellationToken);

            if (report == null)
            {
                await WriteSessionLog(context, sessionId, $"Report with ID \"{reportId}\" not found", LogEventLevel.Error);
                throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
            }

            if (report.RsReportDefinition.ReportType != ReportTemplateType.VmrReport)
            {
                throw new BadRequestException("This method can only be used with offline reports");
            }

            await WriteSessionLog(context, sessionId, $"Collecting data for report \"{report.DisplayName}\"", LogEventLevel.Information);

            // Keyed by parameter Name; two values for the same parameter name make ToDictionary
            // throw ArgumentException.
            var parameters = report.RsReportParameterValues.ToDictionary(k => k.ExtensionItemParameter.Name, v => v.Value);

            // History is saved before generation, so a generation failure still leaves a history
            // row for this user.
            await WriteReportHistory(context, reportId, report.RsReportDefinitionId, userId, cancellationToken);

            // Arguments are evaluated in order, so the definition resource is loaded (and may
            // throw if missing) before GenerateOfflineReport starts.
            return await GenerateOfflineReport(context, VmrReport.MakeVmrReportDto(
                reportId,
                report.DisplayName,
                report.Description,
                parameters,
                await LoadDefinitionResource(context, report.RsReportDefinitionId)), sessionId, cancellationToken);
        }

        /// <summary>
        /// Interactive offline build with no task session: progress goes to Serilog only, and a
        /// null session id is passed so WriteSessionLog writes no database rows.
        /// </summary>
        public async Task<ReportResultDataDto> BuildOfflineReport(int reportId, int userId, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();

            var report = await context.RsReports
                .Include(e => e.RsReportDefinition)
                .Include(e => e.RsReportParameterValues)
                .ThenInclude(e => e.ExtensionItemParameter)
                .AsNoTracking()
                .SingleOrDefaultAsync(r => r.Deleted == null && r.Id == reportId, cancellationToken);

            if (report == null)
            {
                throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
            }

            if (report.RsReportDefinition.ReportType != ReportTemplateType.VmrReport)
            {
                throw new BadRequestException("This method can only be used with offline reports");
            }

            Logger.Info($"Collecting data for report \"{report.DisplayName}\"");
            var parameters = report.RsReportParameterValues.ToDictionary(k => k.ExtensionItemParameter.Name, v => v.Value);

            // Checked before the history write so that a request already cancelled at this point
            // leaves no history row.
            cancellationToken.ThrowIfCancellationRequested();
            await WriteReportHistory(context, report.Id, report.RsReportDefinitionId, userId, cancellationToken);

            return await GenerateOfflineReport(context, VmrReport.MakeVmrReportDto(
                report.Id,
                report.DisplayName,
                report.Description,
                parameters,
                await LoadDefinitionResource(context, report.RsReportDefinitionId)),
                default,
                cancellationToken);
        }

        /// <summary>
        /// Builds directly from a template with caller-supplied parameters instead of stored report
        /// values; the template id doubles as the DTO's report id and as the definition id for the
        /// resource lookup.
        /// </summary>
        public async Task<ReportResultDataDto> BuildOfflineReportTemplate(int templateId, int userId, IDictionary<string, string> inputParameters, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();

            var template = await context.RsReportDefinitions
                .AsNoTracking()
                .SingleOrDefaultAsync(t => t.Id == templateId, cancellationToken);

            if (template == null)
            {
                throw new ObjectNotFoundException($"Report template with ID \"{templateId}\" not found");
            }

            if (template.ReportType != ReportTemplateType.VmrReport)
            {
                throw new BadRequestException("This method can only be used with offline reports");
            }

            cancellationToken.ThrowIfCancellationRequested();
            // A report id of 0 is stored by WriteReportHistory as a null RsReportId, marking the
            // entry as template-only.
            await WriteReportHistory(context, 0, templateId, userId, cancellationToken);

            return await GenerateOfflineReport(context, VmrReport.MakeVmrReportDto(
                templateId,
                template.DisplayName,
                template.Description,
                inputParameters,
                await LoadDefinitionResource(context, templateId)),
                default,
                cancellationToken);
        }

        /// <summary>
        /// Scheduled web-view build that returns the rendered file's bytes instead of throwing. It
        /// starts a web-view session and loads the user and report, then applies time zone, SID and
        /// default parameters. After collecting data into the "dsData" resource it renders into a
        /// temporary file resource, reads the bytes and deletes the resource. Any failure becomes a
        /// result DTO with an error ResultType, and finally always finishes the session and records
        /// an audit event.
        /// </summary>
        public async Task<ReportResultDataDto> BuildScheduleWebViewReport(int reportId, int userId, int sessionId, WebViewExportFormats exportFormat, CancellationToken cancellationToken)
        {
            // Starts as Ok and is overwritten by the render outcome or by the catch block; finally
            // maps its last value to the audit status.
            var resultType = ReportResultType.Ok;
            // Declared outside try so finally can read it for the audit event; it stays null if
            // loading failed, which leaves DefinitionId and ReportName null.
            WebViewReport report = null;
            await using var context = new ReporterDbContext();

            // Outside the try block, so a failure to start the session propagates to the caller
            // with no audit row and no FinishSession call.
            var session = await _webViewSessionService.StartSession();

            try
            {
                var userDetails = await GetUserDetails(context, userId, cancellationToken);
                report = await _reportProvider.GetWebViewReport(reportId, cancellationToken);

                if (report is null)
                {
                    throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
                }

                cancellationToken.ThrowIfCancellationRequested();
                report.UpdateTimeZone();
                report.UpdateUserSid(userDetails.Sid);
                // Null applies the report's default parameter values, since this path has no
                // user-supplied ones.
                await report.UpdateParameters(null);

                cancellationToken.ThrowIfCancellationRequested();

                var collectableResource = await _reportDataContextService.GetOrCreateReportCollectableResource(session.SessionId, report.ReportTemplateUid, "dsData", userDetails, false, report.GetReportParameters(), cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();

                Logger.Info("Create file resource");
                var resourceId = Guid.NewGuid();
                // The resource's own action does nothing; the file is filled by GenerateWebView
                // below through PhysicalFileName. The same Guid serves as both resource id and
                // user scope.
                var fileResource = await _fileStorageService.CreateFileResource(resourceId, resourceId, (resourceContext, token) => Task.CompletedTask, WebViewReportExceptionHandler, cancellationToken);

                Logger.Info("Generate Web View");
                // Only the ReportResultType (Item2) is kept: Ok, or OkWithWarnings when any
                // section rendered with errors.
                resultType = (await GenerateWebView(context, collectableResource, reportId, sessionId, null, report, fileResource.PhysicalFileName, exportFormat, cancellationToken)).Item2;

                var result = new ReportResultDataDto
                {
                    ReportId = reportId,
                    SessionId = sessionId,
                    FileName = MakeDisplayFilename(report.ReportName, exportFormat == WebViewExportFormats.None ? WebViewExportFormats.Pdf : exportFormat, true),
                    DisplayName = report.ReportName,
                    Description = report.ReportDescription,
                    FileBytes = await File.ReadAllBytesAsync(fileResource.PhysicalFileName, cancellationToken),
                    ResultType = resultType
                };

                // The bytes are already in memory in the result, so the temporary file resource
                // can be removed before returning.
                await _fileStorageService.DeleteFileResource(resourceId);
                return result;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                await WriteSessionLog(context, sessionId, e.Message, LogEventLevel.Error);

                // A cache collection still in progress is reported as NoDataAvailable; every other
                // exception is reported as UnknownError.
                resultType = e is CachingServiceInProgressException
                    ? ReportResultType.NoDataAvailable
                    : ReportResultType.UnknownError;

                // The failure DTO carries no file bytes or names, so callers must check ResultType
                // rather than FileBytes.
                return new ReportResultDataDto
                {
                    ReportId = reportId,
                    SessionId = sessionId,
                    ResultType = resultType
                };
            }
            finally
            {
                // Ok maps to Success and OkWithWarnings to Warning; NoDataAvailable, UnknownError
                // and any other value map to Error.
                var status = resultType switch
                {
                    ReportResultType.Ok => EventStatus.Success,
                    ReportResultType.OkWithWarnings => EventStatus.Warning,
                    _ => EventStatus.Error
                };

                // Runs before the audit write, so an exception here skips the audit event.
                await _webViewSessionService.FinishSession(session.SessionId);

                var reportsEvent = new AuditReportsEvent()
                {
                    ReportId = reportId,
                    UserId = userId,
                    EventTime = DateTimeOffset.Now,
                    EventType = ReportsEventType.ReportsGenerationStatus,
                    Status = status,
                    DefinitionId = report?.ReportModel?.ReportTemplateId,
                    ReportType = AuditReportType.WebView,
                    ReportName = report?.ReportModel?.ReportName,
                    SsrsUsed = false,
                    SsrsServerName = string.Empty
                };

                await context.AuditReportsEvents.AddAsync(reportsEvent, cancellationToken);
                await context.SaveChangesAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Interactive web-view export. It reuses an existing session and an existing collected
        /// resource (it does not create one), and builds the report from the supplied header and
        /// layout. It uses the parameters stored in that resource's context, then registers a
        /// download file resource whose callback performs the render. The returned
        /// FileResourceContext identifies that download.
        /// </summary>
        public async Task<FileResourceContext> BuildWebViewReport(
            ReportHeaderDto reportHeader,
            Guid resourceId,
            Guid userScopeId,
            WebViewSessionInfo session,
            WebViewLayoutInfo layoutConfiguration,
            WebViewExportInfo exportConfiguration,
            int userId,
            int? sharedReportId,
            CancellationToken cancellationToken)
        {
            var sessionContext = await _webViewSessionService.GetSession(session.SessionId);
            await using var context = new ReporterDbContext();
            var userDetails = await GetUserDetails(context, userId, cancellationToken);

            // Looked up by the layout's template id plus the caller's resource id, so the report
            // renders against data already collected for this session.
            var collectableResource = await _reportDataContextService.GetReportCollectableResource(layoutConfiguration.ReportTemplateId, sessionContext.SessionId, resourceId, userDetails, cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            var resourceContext = collectableResource.GetContext();
            var report = await _reportProvider.GetWebViewReportTemplate(reportHeader, layoutConfiguration, resourceContext.Parameters, cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();
            report.UpdateTimeZone();
            report.UpdateUserSid(userDetails.Sid);
            // Parameters come from the collected resource's context so the rendered report matches
            // the data that was collected with them.
            await report.UpdateParameters(resourceContext.Parameters);

            cancellationToken.ThrowIfCancellationRequested();

            var resourceDownloadId = Guid.NewGuid();
            // A fresh download id is generated on each call; userScopeId ties the resource to the
            // caller's scope.
            return await _fileStorageService.CreateFileResource(resourceDownloadId, userScopeId, Action, WebViewReportExceptionHandler, cancellationToken);

            async Task Action(FileResourceContext ctx, CancellationToken token)
            {
                // No date prefix here; the extension is replaced by the format, so "Summary.xlsx"
                // exported as Csv is named "Summary.zip".
                ctx.SetResourceInfo(MakeDisplayFilename(exportConfiguration.Filename, exportConfiguration.Format));
                // The callback captures the report of this call and opens its own database
                // context, since it may run after this method has returned.
                await using var actionContext = new ReporterDbContext();
                // Report and session ids are null, so WriteSessionLog writes no session rows for
                // interactive exports; sharedReportId is forwarded to the renderer.
                await GenerateWebView(actionContext, collectableResource, null, null, sharedReportId, report, ctx.PhysicalFileName, exportConfiguration.Format, token);
            }
        }

        /// <summary>
        /// Collects data and renders the report into tmpFileName, returning the render result and
        /// Ok or OkWithWarnings. An invalid layout becomes InternalErrorException carrying the
        /// layout error's own message. Cancellation and other errors become InternalErrorException
        /// with a generic message. BaseSqlUiException is rethrown unchanged.
        /// </summary>
        private async Task<(Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.WebViewRenderResult, ReportResultType)> GenerateWebView(
            ReporterDbContext context,
            Cyleno.Reporter.ResourceManagement.Interfaces.ICollectableResource<WebViewContextDto> collectableResource,
            int? reportId,
            int? sessionId,
            int? sharedReportId,
            WebViewReport report,
            string tmpFileName,
            WebViewExportFormats exportFormat,
            CancellationToken cancellationToken)
        {
            try
            {
                var resourceContext = collectableResource.GetContext();
                var userDetails = resourceContext.UserDetailsDto;
                var cancel = cancellationToken;
                cancel.ThrowIfCancellationRequested();
                await WriteSessionLog(context, sessionId, $"Collecting data for report \"{report.ReportName}\"", LogEventLevel.Information);
                // The chart capture service is created for the collecting user, so chart captures
                // run with that user's details.
                var captureService = await _captureServiceFactory.CreateChartCaptureService(userDetails, Logger, cancellationToken);
                // None means no explicit choice and renders as Pdf.
                var defaultFormat = exportFormat == WebViewExportFormats.None ? WebViewExportFormats.Pdf : exportFormat;
                
                // Built before data collection so it is ready when the resource completes; the
                // using declaration disposes it when the try block exits, on success or failure.
                using var renderer = new WebViewRenderer(report, captureService, _reportProvider, _webViewDataSourceService, _webViewSectionDataService, _reporterConfiguration, collectableResource, sharedReportId, cancellationToken);

                var resource = await collectableResource.CollectResource(cancellationToken);

                // If the collection is already running, the code waits for it and uses the ready
                // resource returned by WaitCollectReady instead of the in-progress one.
                if (resource.Status == Cyleno.Reporter.ResourceManagement.Enums.ResourceStatus.Collecting)
                {
                    resource = await collectableResource.WaitCollectReady(cancellationToken);
                }

                await WriteSessionLog(context, sessionId, $"Data collection for the \"{report.ReportName}\" has been completed with {resource}",
                    LogEventLevel.Information);

                var result = await renderer.Render(defaultFormat, tmpFileName, cancellationToken);

                var resultType = ReportResultType.Ok;
                // Section errors do not fail the report: each is written as a warning and logged,
                // and any one of them downgrades the result to OkWithWarnings; with no errors it
                // stays Ok.
                foreach (var error in result.Errors)
                {
                    await WriteSessionLog(context, sessionId, $"\"{error.SectionType}\" section \"{error.SectionId}\" has been rendered with errors", LogEventLevel.Warning);
                    Logger.Error(error.Exception);
                    
                    resultType = ReportResultType.OkWithWarnings;
                }

                await WriteSessionLog(context, sessionId, $"Report \"{report.ReportName}\" has been successfully generated", LogEventLevel.Information);
                return (result, resultType);
            }
            catch (MelneRio.Reporter.DocGen.Exceptions.DocGenInvalidLayoutException e)
            {
                var message = $"Failed to generate the \"{report.ReportName}\" report. The layout of the report is invalid.";
                Logger.Error(e, message);
                await WriteSessionLog(context, sessionId, "The layout of the report is invalid", LogEventLevel.Error);
                // Unlike the other branches, the layout exception's own message is passed on to
                // the caller.
                throw new InternalErrorException(e.Message);
            }
            catch (OperationCanceledException oe)
            {
                var message = $"Failed to generate the \"{report.ReportName}\" report. The operation was canceled.";
                Logger.Error(oe, message);
                await WriteSessionLog(context, sessionId, "The operation was canceled", LogEventLevel.Error);
                throw new InternalErrorException(message);
            }
            catch (Exception e)
            {
                var message = $"Failed to generate the \"{report.ReportName}\" report";
                Logger.Error(e, message);
                await WriteSessionLog(context, sessionId, message, LogEventLevel.Error);

                // A bare throw keeps the original SQL exception and its stack trace for callers
                // that handle it specially.
                if (e is BaseSqlUiException)
                {
                    // Propagate SQL exceptions.
                    throw;
                }

                throw new InternalErrorException(message);
            }
        }

        /// <summary>
        /// Runs an offline report: builds a VmrReport, gathers the last session info, license and
        /// server settings, and calls Process. Any result type other than Ok throws
        /// InvalidOperationException inside the try. The general catch then logs it with its
        /// specific text and replaces it with an InternalErrorException carrying only a generic
        /// message.
        /// </summary>
        private async Task<ReportResultDataDto> GenerateOfflineReport(ReporterDbContext context, VmrReportDto reportDto, int? sessionId, CancellationToken token)
        {
            #region Environment

            var hasEvtetoTasks = await context.TaskContainerEvteTo.AnyAsync(c => c.IsDeleted == false, token);
            var hasHypervTasks = await context.TaskContainerHyperV.AnyAsync(c => c.IsDeleted == false, token);

            token.ThrowIfCancellationRequested();

            #endregion

            ReportResultDataDto result;

            try
            {
                var report = new VmrReport(reportDto, _vmrReportDataProvider, _reporterConfiguration);

                var sessionInfo = await _vmrReportDataProvider.GetLastSessionInfo();
                var licenseInfo = await _licenseInformationService.GetLicenseInfo(token);
                // Null when no settings row exists; more than one row surfaces as
                // InvalidServerSettingsException.
                var settingsInfo = await GetReporterServerSettings(context);

                token.ThrowIfCancellationRequested();

                await WriteSessionLog(context, sessionId, $"Data collection for \"{reportDto.Name}\" has completed", LogEventLevel.Information);

                // A missing settings row disables the business view, and a Free license type is
                // passed as a separate flag to processing.
                result = await report.Process(sessionInfo.SessionId, sessionInfo.StartDate, settingsInfo?.BusinessViewEnabled ?? false, licenseInfo.LicenseType == LicenseType.Free, token);

                // Every listed failure type, OkWithWarnings and any unlisted value throws; only Ok
                // reaches the success log and returns.
                switch (result.ResultType)
                {
                    case ReportResultType.UnknownError:
                        throw new InvalidOperationException("Failed to generate the offline report. Unknown error. If the issue persists, contact the technical support team.");
                    case ReportResultType.NoDataAvailable:
                        throw new InvalidOperationException("Cannot generate the offline report. No data is available. If the issue persists, contact the technical support team.");
                    case ReportResultType.RootObjectIsMissing:
                        throw new InvalidOperationException("Cannot generate the offline report. Root object is missing.");
                    case ReportResultType.LicenceRestricted:
                        throw new InvalidOperationException("Cannot generate the offline report. Cyleno ONE license has expired or does not allow using offline reports.");
                    case ReportResultType.WrongUser:
                        throw new InvalidOperationException("Failed to generate the offline report. Current user does not have sufficient permissions.");
                    case ReportResultType.Ok:
                        await WriteSessionLog(context, sessionId, $"Report \"{reportDto.Name}\" has been successfully generated", LogEventLevel.Information);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(result), result.ResultType, "Failed to generate offline report. Unknown error type. If the issue persists contact Cyleno Customer Support.");
                }
            }
            catch (TimeoutException e)
            {
                var message = $"Failed to generate offline report \"{reportDto.Name}\". Operation timed out";
                Logger.Error(e, message);
                await WriteSessionLog(context, sessionId, "Operation timed out", LogEventLevel.Error);
                throw new InternalErrorException(message);
            }
            catch (OperationCanceledException e)
            {
                var message = $"Failed to generate offline report \"{reportDto.Name}\". Operation canceled";
                Logger.Error(e, message);
                await WriteSessionLog(context, sessionId, "Operation was canceled", LogEventLevel.Error);
                throw new InternalErrorException(message);
            }
            catch (Exception e)
            {
                var message = $"Failed to generate offline report \"{reportDto.Name}\"";
                Logger.Error(e, message);
                await WriteSessionLog(context, sessionId, message, LogEventLevel.Error);

                if (e is BaseSqlUiException)
                {
                    // Propagate SQL exceptions.
                    throw;
                }

                throw new InternalErrorException(message);
            }

            return result;
        }

        /// <summary>
        /// Reads the single server settings row without tracking; SingleOrDefaultAsync throws
        /// InvalidOperationException when more than one row exists, which is wrapped so callers see
        /// a settings-specific error.
        /// </summary>
        private async Task<ServerSetting> GetReporterServerSettings(ReporterDbContext context)
        {
            try
            {
                return await context.ServerSettings
                    .AsNoTracking()
                    .SingleOrDefaultAsync();
            }
            catch (InvalidOperationException e)
            {
                throw new InvalidServerSettingsException(e);
            }
        }

        /// <summary>
        /// Records who generated a report and when, saving immediately. The user lookup runs first
        /// and throws if the user is missing or deleted, in which case no history row is written.
        /// Dates are stored in UTC.
        /// </summary>
        private static async Task WriteReportHistory(ReporterDbContext context, int reportId, int templateId, int userId, CancellationToken cancellationToken)
        {
            var userDetails = await GetUserDetails(context, userId, cancellationToken);

            await context.RsReportHistories.AddAsync(new RsReportHistory
            {
                RsReportId = reportId == 0 ? null : reportId,
                ReportTemplate = templateId,
                Date = DateTime.UtcNow,
                UserBy = userDetails.Name,
            }, cancellationToken);

            await context.SaveChangesAsync(cancellationToken);
        }

        /// <summary>
        /// Always writes the message to Serilog at the given level; only when sessionId has a value
        /// does it also persist a TaskSessionLog row and save it right away. The database row gets
        /// a textual prefix: Warning with "x" becomes "[warning]: x", while levels other than
        /// Error, Warning and Information get an empty prefix, giving ": x".
        /// </summary>
        private static async Task WriteSessionLog(ReporterDbContext context, int? sessionId, string message, LogEventLevel logEventLevel)
        {
            var logPrefix = logEventLevel switch
            {
                LogEventLevel.Error => "[error]",
                LogEventLevel.Warning => "[warning]",
                LogEventLevel.Information => "[info]",
                _ => string.Empty
            };

            // The doubled braces leave literal {Level} and {Message} placeholders, so Serilog
            // records the level and message as structured properties.
            Logger.Write(logEventLevel, $"Session log: [{{Level}}] {{Message}}", logEventLevel, message);

            if (sessionId is not null)
            {
                var log = new TaskSessionLog
                {
                    SessionId = sessionId.Value,
                    LogDateTime = DateTime.UtcNow,
                    Details = $"{logPrefix}: {message}"
                };

                // No cancellation token is passed, so log rows written from the cancellation
                // handlers are not aborted by the already-cancelled token; the save also flushes
                // any other pending changes on this shared context.
                await context.TaskSessionLogs.AddAsync(log);
                await context.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Returns the report definition text for a definition id by decoding the stored resource
        /// bytes as UTF-8. No match throws InvalidOperationException with the message below, and
        /// more than one match makes SingleOrDefaultAsync throw.
        /// </summary>
        internal static async Task<string> LoadDefinitionResource(ReporterDbContext context, int definitionId)
        {
            var definitionResource = await context.DefinitionResources
                .Include(r => r.Resource)
                .AsNoTracking()
                .Where(r => r.DefinitionType == DefinitionType.Report)
                .Where(r => r.DefinitionId == definitionId)
                .SingleOrDefaultAsync();

            if (definitionResource == null)
            {
                throw new InvalidOperationException($"Report definition resource \"{definitionId}\" not found. The shared report link is invalid or has expired. Go to Saved Reports to generate a new link.");
            }

            return System.Text.Encoding.UTF8.GetString(definitionResource.Resource.Data);
        }

        /// <summary>
        /// Builds a download name by stripping the given extension and adding ".pdf" for Pdf or
        /// ".zip" for Csv; any other format, including None, throws. With appendDate the current
        /// local date is prefixed as year, two-digit month and two-digit day joined by underscores,
        /// so month 3 becomes "03".
        /// </summary>
        private static string MakeDisplayFilename(string filename, WebViewExportFormats format, bool appendDate = false)
        {
            static string MakeFilename(string name, string extension, DateTime? date)
            {
                if (!date.HasValue)
                {
                    return $"{name}{extension}";
                }

                return string.Join('_', date.Value.Year, date.Value.Month.ToString("00"), date.Value.Day.ToString("00"), $"{name}{extension}");
            }

            var nameWithNoExt = Path.GetFileNameWithoutExtension(filename);
            var date = appendDate ? DateTime.Now : (DateTime?)null;

            return format switch
            {
                WebViewExportFormats.Pdf => MakeFilename(nameWithNoExt, ".pdf", date),
                WebViewExportFormats.Csv => MakeFilename(nameWithNoExt, ".zip", date),
                _ => throw new ArgumentOutOfRangeException(nameof(format), format, $"Unsupported format {format}")
            };
        }

        /// <summary>
        /// Passed to the file storage service as its failure handler: UI exceptions are rethrown as
        /// they are, and anything else is wrapped in InternalErrorException naming the resource,
        /// with the original as inner exception.
        /// </summary>
        private static void WebViewReportExceptionHandler(FileResourceContext context, Exception e)
        {
            if (e is BaseUiException ex)
            {
                throw ex;
            }

            throw new InternalErrorException("Failed to export the report \"" + context.Name + "\".", innerException: e);
        }
    }
}
