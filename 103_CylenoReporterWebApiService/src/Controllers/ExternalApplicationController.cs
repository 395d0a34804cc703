/*
 * Serves the endpoints an external application uses under the "ext_app" route. Four lookups keyed
 * by a GUID cross-application id fetch dashboards, report templates, catalogs and a job calendar
 * link. Each passes that id, an optional theme mode and the request-aborted token to the
 * external-app service. The "dppo_data" endpoints read, start and stop a data refresh task through
 * the task manager. Registration forwards the request model to the external-app service. Every
 * action returns 200 with whatever its awaited call yields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Serilog;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Marked as a private API and available only in versions 2.2 and 2.3; each action needs an
    /// authenticated caller and must also pass its own role and license filters.
    /// </summary>
    [Authorize]
    [PrivateApi]
    [Route("ext_app")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ExternalApplicationController : BaseController
    {
        /// <summary>
        /// Handles the GUID-keyed lookups and registration.
        /// </summary>
        private readonly IExtAppService _extAppService;
        /// <summary>
        /// Reads the refresh task state and starts or stops the task manually.
        /// </summary>
        private readonly ITaskManager _taskManager;
        private readonly ILogger _log;

        public ExternalApplicationController(ILogger log, IExtAppService extAppService, ITaskManager taskManager) 
        {
            _extAppService = extAppService;
            _taskManager = taskManager;
            _log = log;
        }

        /// <summary>
        /// ReadOnlyUser is allowed here but on no other endpoint of this controller.
        /// </summary>
        [HttpGet]
        [Route("{crossAppUid:guid}/dashboards")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator, AccessTokenRole.ReadOnlyUser, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(List<ExtApplicationDashboardInfo>))]
        [SwaggerResponse(403)]
        [SwaggerResponse(460, "Cannot display data on the dashboard. The data collection task is in progress. Try again later.")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> GetDashboards(Guid crossAppUid, [FromQuery] ExtAppThemeInfo extAppTheme)
        {
            // extAppTheme?.ThemeMode sends null when no theme model was bound.
            // HttpContext.RequestAborted is cancelled if the client disconnects, so the service
            // call can see an abandoned request. The declared 460 response is not set in this
            // body, which returns Ok whenever the call completes.
            var col = await _extAppService.GetCrossAppDashboards(crossAppUid, extAppTheme?.ThemeMode, HttpContext.RequestAborted);
            return Ok(col);
        }

        [HttpGet]
        [Route("{crossAppUid:guid}/reports")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(List<ExtApplicationReportTemplateInfo>))]
        [SwaggerResponse(403)]
        [SwaggerResponse(460, " Cannot display the report data. The data collection task is in progress. Try again later.")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> GetReportTemplates(Guid crossAppUid, [FromQuery] ExtAppThemeInfo extAppTheme)
        {
            // Same flow as the dashboards lookup, returning the service's report template
            // collection.
            var col = await _extAppService.GetCrossAppReportTemplates(crossAppUid, extAppTheme?.ThemeMode, HttpContext.RequestAborted);
            return Ok(col);
        }

        /// <summary>
        /// Unlike the dashboards, reports and calendar endpoints, GlobalServiceAccount is not among
        /// the allowed roles here.
        /// </summary>
        [HttpGet]
        [Route("{crossAppUid:guid}/catalogs")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(List<ExtApplicationCatalogInfo>))]
        [SwaggerResponse(403)]
        [SwaggerResponse(460, "Cannot display the report catalog. The data collection task is in progress. Try again later.")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> GetReportCatalogs(Guid crossAppUid, [FromQuery] ExtAppThemeInfo extAppTheme)
        {
            var col = await _extAppService.GetCrossAppCatalogs(crossAppUid, extAppTheme?.ThemeMode, HttpContext.RequestAborted);
            return Ok(col);
        }

        [HttpGet]
        [Route("{crossAppUid:guid}/calendar")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(ExtApplicationJobCalendarInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> GetJobCalendarLink(Guid crossAppUid, [FromQuery] ExtAppThemeInfo extAppTheme)
        {
            // Follows the same pattern as the other GUID lookups, but the result is a single
            // calendar link info object rather than a list.
            var info = await _extAppService.GetJobCalendarLink(crossAppUid, extAppTheme?.ThemeMode, HttpContext.RequestAborted);
            return Ok(info);
        }

        [HttpGet]
        [Route("dppo_data/state")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(ExtAppDppoScheduleInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> GetDppoScheduleInfo()
        {
            // The task endpoints pass RequestCancel as the token, while the GUID lookups use
            // HttpContext.RequestAborted.
            var info = await _taskManager.GetDppoRefreshDataTaskInfo(RequestCancel);
            return Ok(info);
        }

        /// <summary>
        /// Start and stop are POST actions limited to BackupAdmin, Observer and VirtualOperator. A
        /// GlobalServiceAccount can read the task state but cannot change it.
        /// </summary>
        [HttpPost]
        [Route("dppo_data/refresh")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400, "Cyleno Threat Center data refresh task is already running.")]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> DppoRefreshTaskStart()
        {
            // Returns an empty 200 once the manager call completes; the documented 400 for a task
            // that is already running is not produced in this body.
            await _taskManager.DppoTaskManualStart(RequestCancel);
            return Ok();
        }

        [HttpPost]
        [Route("dppo_data/cancel")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.Observer, AccessTokenRole.VirtualOperator)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400, "Cyleno Threat Center data refresh task is already stopped.")]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> DppoRefreshTaskStop()
        {
            // Mirrors the start action; the documented 400 for a task that is already stopped is
            // not set here either.
            await _taskManager.DppoTaskManualStop(RequestCancel);
            return Ok();
        }

        /// <summary>
        /// This is the narrowest endpoint: only BackupAdmin may call it.
        /// </summary>
        [HttpPost]
        [Route("register_ext_app")]
        [AllowRoles(AccessTokenRole.BackupAdmin)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(ExtAppRegisterResponse))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Analytics Integration" })]
        public async Task<IActionResult> RegisterExtApp(ExtAppRegisterRequest request)
        {
            // The request is passed on unchanged, and the service's response object becomes the
            // 200 body.
            var info = await _extAppService.RegisterExtReporterCacheService(request, RequestCancel);
            return Ok(info);
        }
    }
}
