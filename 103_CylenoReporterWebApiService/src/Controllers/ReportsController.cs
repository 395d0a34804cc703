/*
 * Serves the report HTTP endpoints under the reports route: catalog operations, public access,
 * direct-link sharing, preview links, offline generation, report schedules and export. Each action
 * is a thin pass-through. It binds route, query and body values, adds the caller's UserId and
 * often the RequestCancel token from the base controller, awaits one call on one of three injected
 * managers and wraps the result in a 200 response. Long-running work follows a start-then-poll
 * pattern: the generate and export-start actions return an AsyncTaskStatus, and separate status
 * actions take a Guid task id from the query string. The controller keeps no state beyond the
 * three manager references.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Authorize requires an authenticated caller for every action here, and each action adds its
    /// own AllowRoles and AllowLicense lists on top. Version 2.1 is still served but marked
    /// deprecated, alongside 2.2 and 2.3.
    /// </summary>
    [Authorize]
    [Route("reports")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ReportsController : BaseController
    {
        /// <summary>
        /// Task manager behind every schedules action: listing, adding, enabling, patching and
        /// deleting report schedules.
        /// </summary>
        private readonly ITaskManager _scheduler;
        /// <summary>
        /// Catalog manager for name checks, create, move, update, delete, details, restrictions,
        /// public access and starting an export.
        /// </summary>
        private readonly IReportFoldersManager _reportCatalogManager;
        /// <summary>
        /// View-link manager for direct-link sharing, preview links, offline generation and both
        /// polling endpoints, including export status.
        /// </summary>
        private readonly IReportViewLinkManager _reportViewLinkManager;

        /// <summary>
        /// Stores the three managers exactly as supplied, with no null checks.
        /// </summary>
        public ReportsController(ITaskManager scheduler, IReportFoldersManager reportCatalogManager, IReportViewLinkManager reportViewLinkManager)
        {
            _scheduler = scheduler;
            _reportCatalogManager = reportCatalogManager;
            _reportViewLinkManager = reportViewLinkManager;
        }

        /// <summary>
        ///     Check report name exist or not.
        /// </summary>
        [HttpPost]
        [Route("reportName/check")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader, AccessTokenRole.Editor)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(CheckNameResult))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> CheckReportName(ReportCheckNameRequest request)
        {
            // Unlike create, no UserId is forwarded here, so the check gets only the request
            // contents and the cancellation token.
            CheckNameResult result = await _reportCatalogManager.CheckReportName(request, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Create a report in catalog.
        /// </summary>
        [HttpPost]
        [Route("")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader, AccessTokenRole.Editor)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(ReportInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PostReport(ReportCreateRequest request)
        {
            // The caller's UserId goes to the manager with the request. The created ReportInfo
            // comes back as 200, not 201 Created, matching the Swagger declaration above.
            ReportInfo result = await _reportCatalogManager.CreateReport(request, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Get detailed report information by id.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.Reader, AccessTokenRole.ReportScheduling, AccessTokenRole.Editor, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(ReportDetailsInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportDetails(int reportId)
        {
            // This is the only action in the controller that forwards SharedReportId alongside
            // UserId. The int constraint on the route means a path such as reports/abc never
            // reaches it.
            ReportDetailsInfo result = await _reportCatalogManager.GetReportDetails(reportId, UserId, SharedReportId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Move report in catalog.
        /// </summary>
        [HttpPost]
        [Route("{reportId:int}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader, AccessTokenRole.Editor)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(ReportInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> MoveReport(int reportId, ReportMoveRequest request)
        {
            // Move uses POST on the same reportId template that PATCH and DELETE use below. The
            // HTTP verb alone selects move, update or delete, so changing one verb attribute would
            // send requests to another action.
            ReportInfo result = await _reportCatalogManager.MoveReport(reportId, request, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Update report in catalog.
        /// </summary>
        [HttpPatch]
        [Route("{reportId:int}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader, AccessTokenRole.Editor)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(ReportInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PatchReport(int reportId, ReportUpdateRequest request)
        {
            // Which fields actually change is decided by UpdateReport from the
            // ReportUpdateRequest. The refreshed ReportInfo is returned.
            ReportInfo result = await _reportCatalogManager.UpdateReport(reportId, request, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Delete report from catalog.
        /// </summary>
        [HttpDelete]
        [Route("{reportId:int}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader, AccessTokenRole.Editor)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> DeleteReport(int reportId)
        {
            // Returns an empty 200 once the manager's task completes. An exception from
            // DeleteReport propagates, so no Ok is produced in that case.
            await _reportCatalogManager.DeleteReport(reportId, UserId, RequestCancel);
            return Ok();
        }

        /// <summary>
        ///     Get restrictions for report by id.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}/restrictions")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.Reader, AccessTokenRole.Editor, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(RestrictionsInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportRestrictions(int reportId)
        {
            // Restrictions are looked up by report id alone, with no UserId passed from this
            // controller.
            RestrictionsInfo result = await _reportCatalogManager.GetReportRestrictions(reportId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Get public access state for report by id.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}/publicAccess/state")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(bool))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportPublicAccess(int reportId)
        {
            // Reading the state admits PublicOperator, while the POST below on the same route does
            // not. The flag is returned as a bare JSON boolean.
            bool result = await _reportCatalogManager.GetPublicAccess(reportId, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Create or update public access for report by id.
        /// </summary>
        [HttpPost]
        [Route("{reportId:int}/publicAccess/state")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(bool))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PostReportPublicAccess(int reportId, PublicAccessUpdateRequest request)
        {
            // Returns the boolean that SetPublicAccess gives back after applying the request.
            bool result = await _reportCatalogManager.SetPublicAccess(reportId, request, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Get direct link for report by id.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}/directLink")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(LinkShareInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportShare(int reportId)
        {
            // Reader may set a share below but is not in this read list, while Operator and
            // PublicOperator may read the link but not set it.
            LinkShareInfo result = await _reportViewLinkManager.GetReportLinkShare(reportId, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Share report link or turn off direct sharing by id.
        /// </summary>
        [HttpPost]
        [Route("{reportId:int}/directLink")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(LinkShareInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PostReportShare(int reportId, LinkShareUpdateRequest request)
        {
            // The same LinkShareUpdateRequest both shares and turns off sharing. The updated
            // LinkShareInfo is returned so the client sees the resulting link state.
            LinkShareInfo result = await _reportViewLinkManager.SetReportLinkShare(reportId, request, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Generate preview link.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}/preview")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.Reader, AccessTokenRole.Editor, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(Uri))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportPreviewLink(int reportId)
        {
            (Uri uri, HttpCookieDto cookie) = await _reportViewLinkManager.GetReportPreviewLink(reportId, UserId, RequestCancel);
            // The manager returns the link together with a cookie. AppendDto writes that
            // HttpCookieDto onto Response.Cookies before Ok(uri) is returned, so the cookie
            // travels in the headers of this same response.
            Response.Cookies.AppendDto(cookie);
            return Ok(uri);
        }

        /// <summary>
        ///     Prepare start to generate single report.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}/generate")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.Reader, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> BuildOfflineReport(int reportId)
        {
            // Returns immediately with an AsyncTaskStatus rather than the finished report.
            // Progress is then polled through the generate/status action below with the task's
            // Guid.
            AsyncTaskStatus taskStatus = await _reportViewLinkManager.GenerateOfflineReport(reportId, UserId, RequestCancel);
            return Ok(taskStatus);
        }

        /// <summary>
        ///     Fetch report generation process status.
        /// </summary>
        [HttpGet]
        [Route("generate/status")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.Reader, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetOfflineReportBuildStatus(Guid taskId)
        {
            // The route has no reportId segment, and taskId binds from the query string, as in
            // reports/generate/status?taskId=<guid>. The int constraint on the other routes keeps
            // "generate" from being read as a report id. UserId is passed along with the task id.
            AsyncTaskStatus taskStatus = await _reportViewLinkManager.GetOfflineReportAsyncTaskStatus(taskId, UserId);
            return Ok(taskStatus);
        }

        /// <summary>
        ///     Get schedules for report by id.
        /// </summary>
        [HttpGet]
        [Route("{reportId:int}/schedules")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Operator, AccessTokenRole.Reader, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(Page<ReportScheduleReturnInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportSchedules(int reportId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Sort and find options bind from the query string and may be absent. ToQuery is an
            // extension method, so a null query still reaches it rather than failing at the call
            // itself. The result is a page of schedules, not a plain list.
            IPage<ReportScheduleReturnInfo, object> result = await _scheduler.GetReportTasks(reportId, UserId, query.ToQuery());
            return Ok(result);
        }

        /// <summary>
        ///     Add schedule for report by id.
        /// </summary>
        [HttpPost]
        [Route("{reportId:int}/schedules")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard)]
        [SwaggerResponse(200, "Success", typeof(int))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PostReportSchedule(int reportId, ReportScheduleInfo config)
        {
            // Adding and enabling schedules leave SelfBackup out of the license list, while
            // patching and deleting keep it. The int returned by AddReportTask is the response
            // body.
            int result = await _scheduler.AddReportTask(reportId, config, UserId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        ///     Update state for schedule in report by id.
        /// </summary>
        [HttpPost]
        [Route("{reportId:int}/schedules/{scheduleId:int}/state")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public Task PostReportScheduleEnabled(int reportId, int scheduleId, ScheduleEnabledInfo request)
        {
            // Returns the manager's Task without awaiting it, and a Task-returning action yields
            // an empty 200 when that task completes. Only the Enabled flag of the body is
            // forwarded.
            return _scheduler.EnableReportTask(reportId, scheduleId, request.Enabled, UserId, RequestCancel);
        }

        /// <summary>
        ///     Update schedule for report by id.
        /// </summary>
        [HttpPatch]
        [Route("{reportId:int}/schedules/{scheduleId:int}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public Task PatchReportSchedule(int reportId, int scheduleId, ReportScheduleInfo config)
        {
            // Takes the same ReportScheduleInfo type used to add a schedule. Both reportId and
            // scheduleId go to the manager, which resolves the pair.
            return _scheduler.ChangeReportTask(reportId, scheduleId, config, UserId, RequestCancel);
        }

        /// <summary>
        ///     Remove report schedule by id.
        /// </summary>
        [HttpDelete]
        [Route("{reportId:int}/schedules/{scheduleId:int}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.Reader)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public Task DeleteReportSchedule(int reportId, int scheduleId)
        {
            // No RequestCancel is forwarded here, unlike the patch above, and the result is an
            // empty 200 on completion.
            return _scheduler.DeleteReportTask(reportId, scheduleId, UserId);
        }

        /// <summary>
        ///     Prepare start to export single report.
        /// </summary>
        [HttpPost]
        [Route("export/start")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> StartReportExport(int reportId)
        {
            // reportId has no route segment, so as a simple type it binds from the query string,
            // as in POST reports/export/start?reportId=42. ExportItemType.Report tells the catalog
            // manager what kind of item the id names.
            AsyncTaskStatus status = await _reportCatalogManager.StartExport(reportId, ExportItemType.Report, UserId);
            return Ok(status);
        }

        /// <summary>
        ///     Fetch report export process status.
        /// </summary>
        [HttpGet]
        [Route("export/status")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Author, AccessTokenRole.PublicOperator)]
        [AllowLicense(LicenseType.Free, LicenseType.Standard, LicenseType.SelfBackup)]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportExportStatus(Guid taskId)
        {
            // The export is started by the catalog manager, but its status is read from the
            // view-link manager with the Guid from the query string. PublicOperator may poll here
            // even though it cannot start an export.
            AsyncTaskStatus status = await _reportViewLinkManager.GetReportExportAsyncTaskStatus(taskId, UserId);
            return Ok(status);
        }
    }
}
