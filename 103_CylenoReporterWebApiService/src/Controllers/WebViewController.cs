/*
 * Exposes an authorized JSON HTTP API under "webview" that forwards each request to one of five
 * injected services and wraps the result in an HTTP response, with no logic of its own beyond
 * that. Session endpoints open and close a web-view session; preview endpoints fetch banners,
 * start and poll an asynchronous data-collection task and page through section data; export
 * endpoints start and poll exports and list or clear past generations; the cache endpoints read
 * and change retention and database-connection settings. Every call that acts for a caller passes
 * the UserId from the base controller.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Generation;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.StructuredLogging;
using Serilog;
using Cyleno.Reporter.Shared.AsyncTasks;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// The class-level [Authorize] applies to every action, and per-action AllowRoles narrows it
    /// further; both API versions 2.2 and 2.3 are served by the same methods, so a change here
    /// affects clients of either version.
    /// </summary>
    [Authorize]
    [Route("webview")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class WebViewController : BaseController
    {
        /// <summary>
        /// Used only by the two session endpoints; no other action reads session state through this
        /// controller.
        /// </summary>
        private readonly IWebViewSessionService _webViewSessionService;
        /// <summary>
        /// Backs the preview flow: banners, starting a cached data-collection task, polling its
        /// status, and reading collected section data.
        /// </summary>
        private readonly IWebViewSourceService _webViewSourceService;
        /// <summary>
        /// Backs export start and status and the preview count endpoint.
        /// </summary>
        private readonly IWebViewExportService _webViewExportService;
        /// <summary>
        /// Backs every endpoint in the caching region: cached templates, retention policy, database
        /// connection settings and clearing cached data.
        /// </summary>
        private readonly IChamberOfReportsService _chamberOfReportsService;
        /// <summary>
        /// Lists and clears the caller's export generations; kept separate from the export service
        /// that starts the exports.
        /// </summary>
        private readonly IWebViewReportsGenerationService _reportsGenerationService;
        private readonly ILogger _logger;

        #region Constructor and LifeCycle
        /// <summary>
        /// All five services arrive by constructor injection, so the container must register each
        /// interface or the controller cannot be created.
        /// </summary>
        public WebViewController(IWebViewSessionService webViewSessionService,
            IWebViewSourceService webViewSourceService, 
            IWebViewExportService webViewExportService,
            IChamberOfReportsService chamberOfReportsService,
            IWebViewReportsGenerationService reportsGenerationService)
        {
            _webViewSessionService = webViewSessionService;
            _webViewSourceService = webViewSourceService;
            _webViewExportService = webViewExportService;
            _chamberOfReportsService = chamberOfReportsService;
            _reportsGenerationService = reportsGenerationService;
            
            // The logger is taken from the static LogProvider rather than injected, so tests that
            // build this controller do not need to supply one.
            _logger = LogProvider.GetLogger();
        }
        #endregion

        #region WebView Session Management
        /// <summary>
        /// The two session endpoints are the only ones marked IgnoreLockAccess, and they also carry
        /// an AllowLicense restriction to the Base, Advanced and Trial license types.
        /// </summary>
        [IgnoreLockAccess]
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [AllowLicense(LicenseType.Base, LicenseType.Advanced, 
            LicenseType.Trial)]
        [HttpPost]
        [Route("sessions/start")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(WebViewSessionInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> StartWebViewSession()
        {
            // Only the SessionId of the started session is copied into a new WebViewSessionInfo,
            // so any other data the service returns stays on the server.
            var session = await _webViewSessionService.StartSession();
            return Ok(new WebViewSessionInfo
            {
                SessionId = session.SessionId
            });
        }

        /// <summary>
        /// Takes the same WebViewSessionInfo shape that the start endpoint returns, so a client can
        /// send back the object it received unchanged.
        /// </summary>
        [IgnoreLockAccess]
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [AllowLicense(LicenseType.Base, LicenseType.Advanced,
            LicenseType.Trial)]
        [HttpPost]
        [Route("sessions/finish")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> FinishWebViewSession([FromBody] WebViewSessionInfo sessionInfo)
        {
            // Only SessionId is read from the body; the response carries no content.
            await _webViewSessionService.FinishSession(sessionInfo.SessionId);
            return Ok();
        }
        #endregion

        #region Preview Management
        /// <summary>
        /// Template uid comes from the route, where the guid constraint rejects non-GUID values
        /// before this method runs, and the parameter values come from the JSON body.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpPost]
        [Route("report/{templateUid:guid}/banners")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(WebViewBannersInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> PostReportBanners(
            Guid templateUid,
            [FromBody] ParameterValueInfo[] parameters)
        {
            // The caller's UserId and the request's cancellation token are passed through, so an
            // aborted HTTP request can stop the banner lookup.
            var banners = await _webViewSourceService.GetReportBanners(templateUid,
                parameters, RequestCancel, UserId);
            return Ok(banners);
        }

        /// <summary>
        /// Starts a data-collection task for one named dataset of a template and returns its
        /// AsyncTaskStatus at once instead of waiting for the data.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpPost]
        [Route("report/tasks/{templateUid:guid}/dataset/{dataSetName}/start")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> PostReportDataCollectionTask(
            Guid templateUid, string dataSetName,
            [FromBody] WebViewDataCollectionRequest request)
        {
            // Argument order differs from the status and data calls (UserId before the request,
            // then the token); keep it aligned with the service signature when editing.
            var task = await _webViewSourceService.StartCachedReportDataCollectionTask(templateUid, dataSetName,
                UserId, request, RequestCancel);
            
            return Ok(task);
        }

        /// <summary>
        /// Status is looked up by the task's own GUID, not the template uid, and is scoped with the
        /// caller's UserId.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpGet]
        [Route("report/tasks/{taskId:guid}/status")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management" })]
        public async Task<IActionResult> GetReportDataCollectionStatus(Guid taskId)
        {
            // Cancellation only ends this status query; nothing here touches the running task
            // itself.
            var task = await _webViewSourceService.ReportDataCollectionTaskStatus(
                taskId, 
                UserId,
                RequestCancel);
            
            return Ok(task);
        }

        /// <summary>
        /// Despite its Get name this is a POST, since the WebViewDataRequest paging and query
        /// details travel in the body; the result is a page of untyped rows for one section of the
        /// template.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpPost]
        [Route("report/tasks/{templateUid:guid}/sections/{sectionId}/data")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<object>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management" })]
        public async Task<IActionResult> GetReportSectionData(Guid templateUid, string sectionId,
            [FromBody] WebViewDataRequest request)
        {
            // Reads data the service has already collected for this template and section, for the
            // calling user.
            var page = await _webViewSourceService.GetCollectedReportSectionData(
                templateUid, sectionId, UserId, request, RequestCancel);
            
            return Ok(page);
        }
        #endregion

        #region Export Management
        /// <summary>
        /// Starts an export as an asynchronous task described entirely by the request body and
        /// returns its status right away.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpPost]
        [Route("reports/export/start")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management" })]
        public async Task<IActionResult> PostReportExportTask([FromBody] WebViewExportRequest request)
        {
            // This is the one call in the controller that also passes SharedReportId from the base
            // controller alongside UserId.
            var task = await _webViewExportService.WebViewReportExportStartAsyncTask(request,
                UserId, SharedReportId, RequestCancel);
            return Ok(task);
        }

        /// <summary>
        /// The route has no taskId placeholder and the parameter has no source attribute, so
        /// ASP.NET Core binds this simple Guid from the query string, for example
        /// reports/export/status?taskId=….
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpGet]
        [Route("reports/export/status")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management" })]
        public async Task<IActionResult> GetReportExportStatus(Guid taskId)
        {
            // Uses the same UserId-plus-task-id pair as the data-collection status endpoint,
            // through the export service instead.
            var task = await _webViewExportService.WebViewExportAsyncTaskStatus(taskId, UserId, RequestCancel);
            return Ok(task);
        }
        
        /// <summary>
        /// The sort-and-find query model is bound from the query string, so filters, sorting and
        /// paging are URL parameters on this GET.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.CylenoReporterExternalApp, AccessTokenRole.MelneRioPortalApp)]
        [AllowLicense(LicenseType.Base, LicenseType.Advanced,
            LicenseType.Trial)]
        [HttpGet]
        [Route("reports/export/collection")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(ReportGenerationInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> GetReportsExportResources([FromQuery] SortAndFindQueryModel query)
        {
            // ToQuery converts the bound query model into the query object the generation service
            // accepts; the result is a page of ReportGenerationInfo items for the caller.
            IPage<ReportGenerationInfo, object> reportGenerations = await _reportsGenerationService.
                GetReportGenerations(UserId, query.ToQuery(), RequestCancel);
            return Ok(reportGenerations);
        }

        /// <summary>
        /// Shares its route with the listing endpoint above and differs only by the DELETE verb; it
        /// answers 204 No Content instead of 200.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.CylenoReporterExternalApp, AccessTokenRole.MelneRioPortalApp)]
        [AllowLicense(LicenseType.Base, LicenseType.Advanced,
            LicenseType.Trial)]
        [HttpDelete]
        [Route("reports/export/collection")]
        [SwaggerResponse(StatusCodes.Status204NoContent, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> CleanupExportResources()
        {
            // Only the caller's UserId is passed, with no query filter and no cancellation token.
            await _reportsGenerationService.CleanupGenerations(UserId);
            return NoContent();
        }
        #endregion

        #region Count Management
        /// <summary>
        /// The count request has no explicit binding attribute, so where it is read from depends on
        /// the controller's default binding rules.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpPost]
        [Route("reports/previewCount")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management" })]
        public async Task<IActionResult> PostWebViewCount(WebViewCountRequest countRequest)
        {
            // The third argument is fixed to false for this endpoint; the call is awaited and the
            // response carries no body.
            await _webViewExportService.WebViewPreviewCount(countRequest, UserId, false, RequestCancel);
            return Ok();
        }
        #endregion

        #region Caching Service Management
        /// <summary>
        /// Open to the same seven roles as the preview endpoints, unlike the other cache endpoints,
        /// which are limited to admin or external-app roles.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterOperator,
            AccessTokenRole.CylenoReporterNocOperator, AccessTokenRole.CylenoReporterAgent,
            AccessTokenRole.MelneRioConsole, AccessTokenRole.MelneRioPortalApp,
            AccessTokenRole.CylenoReporterExternalApp)]
        [HttpGet]
        [Route("cache/report/templates")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<CachedDatasetInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> GetCachedTemplates()
        {
            // Takes no arguments, not even the cancellation token or UserId, so the answer does
            // not depend on who asks.
            var info = await _chamberOfReportsService.GetCachedTemplatesAsync();
            return Ok(info);
        }

        /// <summary>
        /// Reading the retention policy is allowed for the admin and external-app roles, while
        /// changing it below is admin only.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterExternalApp)]
        [HttpGet]
        [Route("cache/retention")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CachingServiceRetentionPolicyInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{ "Reporting Caching Management" })]
        public async Task<IActionResult> GetCachingServiceRetentionPolicies()
        {
            // The result is returned unchanged as CachingServiceRetentionPolicyInfo.
            var info = await _chamberOfReportsService.GetCachingServiceRetentionPolicyAsync(RequestCancel);
            return Ok(info);
        }

        /// <summary>
        /// Restricted to the admin role, so external apps that can read the policy cannot change
        /// it.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin)]
        [HttpPost]
        [Route("cache/retention")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(void))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{ "Reporting Caching Management" })]
        public async Task<IActionResult> PostCachingServiceRetentionPolicies(
            CachingServiceRetentionPolicyRequest request)
        {
            // The response is an empty 200 after the service finishes applying the policy.
            await _chamberOfReportsService.SetCachingServiceRetentionPolicyAsync(request, RequestCancel);
            return Ok();
        }

        /// <summary>
        /// Like retention, connection details are readable by admin and external-app roles but
        /// writable only by admin.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin, AccessTokenRole.CylenoReporterExternalApp)]
        [HttpGet]
        [Route("cache/databaseConnection")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(DatabaseConnectionInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> GetCachingServiceDatabaseConnectionInfo()
        {
            
            // Returns DatabaseConnectionInfo, the same type the test endpoint accepts, so a read
            // value can be sent back for testing.
            var info = await _chamberOfReportsService.GetDatabaseConnectionInfoAsync(RequestCancel);
            return Ok(info);
        }

        /// <summary>
        /// Takes a DatabaseSetConnectionRequest, a different type from the one returned by the GET
        /// on this route.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin)]
        [HttpPost]
        [Route("cache/databaseConnection")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(void))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> PostCachingServiceDatabaseConnection(
            DatabaseSetConnectionRequest request)
        {
            
            // The service call is awaited and the response is an empty 200.
            await _chamberOfReportsService.SetDatabaseConnectionAsync(request, RequestCancel);
            return Ok();
        }

        /// <summary>
        /// Tests a connection described in the body and returns the outcome as a
        /// DatabaseConnectionTestResult object inside a 200.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin)]
        [HttpPost]
        [Route("cache/databaseConnection/test")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(DatabaseConnectionTestResult))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management" })]
        public async Task<IActionResult> TestCachingServiceDatabaseConnection(
            DatabaseConnectionInfo request)
        {
            // Connection failures are reported through the returned result object rather than
            // through this method's status code.
            var result = await _chamberOfReportsService.TestDatabaseConnectionAsync(request, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Admin only, and the request takes no body, so whatever the service clears is not
        /// narrowed by any argument beyond cancellation.
        /// </summary>
        [AllowRoles(AccessTokenRole.CylenoReporterAdmin)]
        [HttpPost]
        [Route("cache/clear")]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(void))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[]{"Reporting Caching Management"})]
        public async Task<IActionResult> CleanupCachingServiceData()
        {
            // The response is an empty 200 once the service call completes.
            await _chamberOfReportsService.CleanupCachingServiceData(RequestCancel);
            return Ok();
        }
        #endregion
    }
}
