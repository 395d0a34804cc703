/*
 * Exposes folder management over HTTP: the folder tree and grid, the reports in a folder, folder
 * create, rename-check, move and delete, export and import of folder contents, and folder
 * schedules. Each action forwards its route and body values, plus the caller's UserId from the
 * base controller in most cases, to one of three injected managers and wraps the result in a 200
 * response. Export and import are two-step flows: a start action returns an AsyncTaskStatus, and
 * the caller then polls a separate status action with the task Guid. Role and license attributes
 * on each action decide who may call it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Reports.Grid;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;
using FilterExpression = Cyleno.Reporter.SortAndFind.Abstractions.Expressions.FilterExpression;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller. AllowRoles and AllowLicense then narrow access
    /// per action, so the role and license lists differ between read, write, import/export and
    /// schedule endpoints.
    /// </summary>
    [Authorize]
    [Route("folders")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    [Produces("application/json")]
    [Consumes("application/json")]
    public class FoldersController : BaseController
    {
        /// <summary>
        /// Serves only the schedule endpoints under {folderId}/schedules.
        /// </summary>
        private readonly ITaskManager scheduler;
        /// <summary>
        /// Does most of the work here: folder trees and listings, create, move, delete, name
        /// checks, and starting exports and imports.
        /// </summary>
        private readonly IReportFoldersManager reportCatalogManager;
        /// <summary>
        /// Used here only to read export and import task status, so start and status calls for the
        /// same task go through different managers.
        /// </summary>
        private readonly IReportViewLinkManager reportViewLinkManager;

        /// <summary>
        /// All three dependencies are kept as given and never reassigned; each action delegates to
        /// one of them.
        /// </summary>
        public FoldersController(ITaskManager scheduler, IReportFoldersManager reportCatalogManager, IReportViewLinkManager reportViewLinkManager)
        {
            this.scheduler = scheduler;
            this.reportCatalogManager = reportCatalogManager;
            this.reportViewLinkManager = reportViewLinkManager;
        }
        
        /// <summary>
        /// Returns tree grid of folders.
        /// </summary>
        [HttpGet]
        [Route("gridTree")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(GridTree))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.Users, AccessTokenRole.ReportConfigurators, AccessTokenRole.OrganizationUsers)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> GetGridTree([FromQuery] FilterExpressionModel query = null)
        {
            // With no query string the null-conditional passes a null filter expression, so the
            // manager gets no filter rather than an empty one.
            GridTree result = await reportCatalogManager.GetGridTreeAsync(UserId, query?.ToFilterExpression());
            return Ok(result);
        }

        /// <summary>
        /// Lists the folder tree visible to the current user and can prune it with a filter.
        /// </summary>
        [HttpGet]
        [Route("")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(FolderInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.Users, AccessTokenRole.ReportConfigurators, AccessTokenRole.OrganizationUsers)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> GetFolders([FromQuery] SortAndFindQueryModel filterExpression = null)
        {
            FolderInfo returnInfo = await reportCatalogManager.GetFolders(UserId);

            // The tree is pruned with CutTree only when a Filter is present. A query that carries
            // only sort or paging values has no Filter, so the full unfiltered tree is returned
            // and those values have no effect here.
            return Ok(filterExpression?.Filter != null ? returnInfo.CutTree(filterExpression.ToQuery()) : returnInfo);
        }

        /// <summary>
        /// Returns one page of the reports in the routed folder. This is the only folder read that
        /// also admits GlobalOverviewUsers.
        /// </summary>
        [HttpGet]
        [Route("{folderId:int}/reports")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(Page<ReportInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.Users, AccessTokenRole.ReportConfigurators, AccessTokenRole.OrganizationUsers, AccessTokenRole.GlobalOverviewUsers)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> GetReports(int folderId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Unlike GetFolders, the query goes to ToQuery without a null-conditional, so what a
            // request with no query string produces is decided by that extension. Sorting,
            // filtering and paging are all applied by the manager.
            var page = await reportCatalogManager.GetReports(folderId, UserId, query.ToQuery());

            return Ok(page);
        }

        /// <summary>
        /// Creates a folder from the request body for the current user and returns the created
        /// folder's info.
        /// </summary>
        [HttpPost]
        [Route("")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(FolderInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.ReportConfigurators)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> PostFolder(FolderCreateRequest request)
        {
            FolderInfo returnInfo = await reportCatalogManager.CreateFolder(request, UserId);

            return Ok(returnInfo);
        }

        /// <summary>
        /// Returns users folders.
        /// </summary>
        [HttpGet]
        [Route("myReports")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(FolderInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.Users, AccessTokenRole.ReportConfigurators, AccessTokenRole.OrganizationUsers)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> GetMyReportsFolder([FromQuery] SortAndFindQueryModel filterExpression = null)
        {
            // Unlike GetFolders, this fetches only the current user's own reports folder tree.
            var myReportsFolders = await reportCatalogManager.GetMyReportsFolder(UserId);

            // Uses the same rule as GetFolders: pruning happens only when a Filter value is
            // supplied.
            return Ok(filterExpression?.Filter != null ? myReportsFolders.CutTree(filterExpression.ToQuery()) : myReportsFolders);
        }

        /// <summary>
        /// POST is used, so the name to check travels in the body rather than the URL.
        /// </summary>
        [HttpPost]
        [Route("folderName/check")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(CheckNameResult))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.ReportConfigurators)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> CheckFolderName(FolderCheckNameRequest request)
        {
            // The only manager call in this controller that is not given UserId, so the check's
            // outcome depends on the request alone.
            CheckNameResult result = await reportCatalogManager.CheckFolderName(request);
            return Ok(result);
        }

        /// <summary>
        /// PATCH on a folder moves it, by calling MoveFolder; the new location comes from the body.
        /// </summary>
        [HttpPatch]
        [Route("{folderId:int}")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(FolderInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.ReportConfigurators)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> PatchFolder(int folderId, FolderMoveRequest request)
        {
            // The manager returns the updated folder info, which is echoed back.
            var returnInfo = await reportCatalogManager.MoveFolder(folderId, request, UserId);

            return Ok(returnInfo);
        }

        /// <summary>
        /// Moves what is inside the routed folder, as described by the body, rather than the folder
        /// itself.
        /// </summary>
        [HttpPost]
        [Route("{folderId:int}/content/move")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.ReportConfigurators)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> MoveFolderContent(int folderId, ContentMoveRequest request)
        {
            // The action returns an empty 200 once the manager call finishes; a failure there
            // surfaces as an exception instead.
            await reportCatalogManager.MoveFolderContent(folderId, UserId, request);

            return Ok();
        }

        /// <summary>
        /// DELETE here also reads a ContentRemoveRequest from the body, which tells the manager how
        /// to handle the folder's contents.
        /// </summary>
        [HttpDelete]
        [Route("{folderId:int}")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportManagers,
            AccessTokenRole.ReportConfigurators)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        public async Task<IActionResult> DeleteFolder(int folderId, ContentRemoveRequest request)
        {
            // Returns an empty 200 after the manager completes the deletion.
            await reportCatalogManager.DeleteFolder(folderId, UserId, request);
            return Ok();
        }

        /// <summary>
        /// The route has no folderId segment, so folderId is bound from the query string, e.g. POST
        /// folders/export/start?folderId=5.
        /// </summary>
        [HttpPost]
        [Route("export/start")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators)]
        public async Task<IActionResult> StartFolderExport(int folderId)
        {
            // The item type is always ExportItemType.Folder here; the returned status carries the
            // task id that GetFolderExportStatus expects.
            AsyncTaskStatus result = await reportCatalogManager.StartExport(folderId, ExportItemType.Folder, UserId);
            return Ok(result);
        }

        /// <summary>
        /// OrganizationUsers may poll export status even though they cannot start an export.
        /// </summary>
        [HttpGet]
        [Route("export/status")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.OrganizationUsers)]
        public async Task<IActionResult> GetFolderExportStatus(Guid taskId)
        {
            // Reads status through the report view link manager's export status call, passing
            // UserId so the manager can relate the task to the caller.
            AsyncTaskStatus result = await reportViewLinkManager.GetReportExportAsyncTaskStatus(taskId, UserId);
            return Ok(result);
        }
        
        /// <summary>
        /// Accepts a multipart upload, which overrides the class-wide JSON Consumes. folderId and
        /// resolveConflict arrive as form or query values next to the file.
        /// </summary>
        [HttpPost]
        [Route("import/start")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators)]
        [Consumes("multipart/form-data")]
        public async Task<IActionResult> StartImport([Required]int folderId, [Required]IFormFile file, [Required]ImportResolveConflict resolveConflict)
        {
            // Checks run in a fixed order: missing file, then empty file, then extension. The
            // first failure ends the request with a BadRequestException.
            if (file == null)
            {
                throw new BadRequestException("File is not selected");
            }

            // A zero-length upload is rejected before its name is even looked at.
            if (file.Length == 0)
            {
                throw new BadRequestException("Selected file is empty");
            }

            // Only the file name's extension is checked, not the content. "pack.JSON" gives
            // ".JSON", trimmed to "JSON", which matches ignoring case. "data.json.zip" gives
            // ".zip" and a name with no extension gives "", so both are rejected.
            if (!string.Equals(Path.GetExtension(file.FileName).TrimStart('.'), "json", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new BadRequestException("Selected file has unsupported extension");
            }

            // The whole upload is buffered in memory before the manager sees it; await using
            // disposes the stream when the block exits, including on exceptions.
            var stream = new MemoryStream();
            await using (stream)
            {
                // The full copy must finish before ToArray, otherwise the manager would get a
                // partial byte array.
                await file.CopyToAsync(stream);
                // ToArray hands the manager its own byte array, so the import keeps no reference
                // to the request stream or to the MemoryStream after the block exits.
                AsyncTaskStatus result = await reportCatalogManager.StartImport(folderId, stream.ToArray(), resolveConflict, UserId);

                return Ok(result);
            }
        }
        
        /// <summary>
        /// Polled with the taskId from the AsyncTaskStatus returned by StartImport.
        /// </summary>
        [HttpGet]
        [Route("import/status")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.OrganizationUsers)]
        public async Task<IActionResult> GetImportStatus(Guid taskId)
        {
            // Status comes from reportViewLinkManager, not from the folders manager that started
            // the import.
            AsyncTaskStatus result = await reportViewLinkManager.GetReportImportAsyncTaskStatus(taskId, UserId);
            return Ok(result);
        }
        
        /// <summary>
        /// Lists schedules of the routed folder as a page. Unlike the other folder reads,
        /// ReportManagers are not in the role list.
        /// </summary>
        [HttpGet]
        [Route("{folderId:int}/schedules")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(Page<FolderScheduleReturnInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.Users, AccessTokenRole.ReportConfigurators,
            AccessTokenRole.OrganizationUsers)]
        public async Task<IActionResult> GetFolderSchedules(int folderId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Sorting, filtering and paging from the query are applied by the task manager, and
            // the query goes through ToQuery without a null-conditional, as in GetReports.
            var result = await scheduler.GetFolderTasks(folderId, UserId, query.ToQuery());

            return Ok(result);
        }
        
        /// <summary>
        /// Creates and schedules task for folder.
        /// </summary>
        [HttpPost]
        [Route("{folderId:int}/schedules")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success", typeof(int))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportConfigurators)]
        public async Task<IActionResult> PostFolderSchedule(int folderId, FolderScheduleInfo config)
        {
            // Only the Fess license may create a folder schedule; the manager's result is returned
            // as the response body, documented as an int.
            var result = await scheduler.AddFolderTask(folderId, config, UserId);

            return Ok(result);
        }

        /// <summary>
        /// Sets folder sheduler status.
        /// </summary>
        [HttpPost]
        [Route("{folderId:int}/schedules/{scheduleId:int}/state")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportConfigurators)]
        public async Task PostFolderScheduleEnabled(int folderId, int scheduleId, ScheduleEnabledInfo request)
        {
            // Only the Enabled flag from the body is forwarded. The action returns a plain Task,
            // so on success ASP.NET Core sends an empty 200.
            await scheduler.EnableFolderTask(folderId, scheduleId, request.Enabled, UserId);
        }

        /// <summary>
        /// Updates task.
        /// </summary>
        /// <param name="folderId">folder Id.</param>
        /// <param name="scheduleId">Task Id.</param>
        /// <param name="config">Task configuration.</param>
        [HttpPatch]
        [Route("{folderId:int}/schedules/{scheduleId:int}")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportConfigurators)]
        public async Task PatchFolderSchedule(int folderId, int scheduleId, FolderScheduleInfo config)
        {
            // This is the only action here that forwards RequestCancel to its manager call.
            await scheduler.ChangeFolderTask(folderId, scheduleId, config, UserId, RequestCancel);
        }

        /// <summary>
        /// Deletes task from scheduler.
        /// </summary>
        /// <param name="folderId">Folder Id.</param>
        /// <param name="scheduleId">Task Id.</param>
        [HttpDelete]
        [Route("{folderId:int}/schedules/{scheduleId:int}")]
        [SwaggerOperation(Tags = new[] { "Folders" })]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [AllowLicense(LicenseType.Fess, LicenseType.Vbr, LicenseType.Tordeto)]
        [AllowRoles(AccessTokenRole.Administrators, AccessTokenRole.ServiceProviderAdministrators, AccessTokenRole.ReportConfigurators)]
        public async Task DeleteFolderSchedule(int folderId, int scheduleId)
        {
            // Returns nothing; success is an empty 200 and any failure comes from the scheduler as
            // an exception.
            await scheduler.DeleteFolderTask(folderId, scheduleId, UserId);
        }
    }
}
