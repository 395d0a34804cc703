/*
 * Exposes the job calendar's read endpoints under the jobsCalendar route: timeline, monthly and
 * detailed data, plus the backup server and job lists used as filters. Each action takes an
 * optional sort-and-find query string model, converts it with ToQuery, and hands it to the
 * injected IJobCalendarManager together with any request model and the RequestCancel value from
 * the base controller. The manager's result is returned unchanged inside a 200 response. The
 * controller holds no state besides the manager reference, so actions can be called in any order.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// These attributes apply to every action below: callers must be authenticated, bodies and
    /// responses are JSON, and version 2.1 is still routed but advertised as deprecated next to 2.2
    /// and 2.3.
    /// </summary>
    [Authorize]
    [Route("jobsCalendar")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class JobCalendarController: BaseController
    {
        /// <summary>
        /// This is the only dependency, and every action delegates all of its work to it.
        /// </summary>
        private readonly IJobCalendarManager jobCalendarManager;
        
        /// <summary>
        /// The manager is supplied by dependency injection; no other setup is done, so the
        /// controller is usable right after construction.
        /// </summary>
        public JobCalendarController(IJobCalendarManager jobCalendarManager)
        {
            this.jobCalendarManager = jobCalendarManager;
        }

        /// <summary>
        /// Gets calendar data timeline. Approach "get data timeline"
        /// </summary>
        [HttpPost]
        [Route("data/timeline")]
        [AllowRoles(AccessTokenRole.ReadOnlyUsers, AccessTokenRole.TenantManagementUsers, AccessTokenRole.ManagementUsers, AccessTokenRole.InfrastructureManager)]
        [AllowLicense(LicenseType.StandaloneCylenoBackup, LicenseType.TenantManagement, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(JobCalendarTimelineInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Jobs Calendar" })]
        public async Task<IActionResult> GetDataTimeline(JobCalendarDailyDataRequest request, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // The query model is optional and may be null; it is passed to the ToQuery extension
            // as is, so any defaults for missing paging or sorting come from that conversion, not
            // from this action.
            var result = await jobCalendarManager.GetCalendarDataTimeline(request, query.ToQuery(), RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Gets calendar monthly data. Approach "get data monthly"
        /// </summary>
        [HttpPost]
        [Route("data/monthly")]
        [AllowRoles(AccessTokenRole.ReadOnlyUsers, AccessTokenRole.TenantManagementUsers, AccessTokenRole.ManagementUsers, AccessTokenRole.InfrastructureManager)]
        [AllowLicense(LicenseType.StandaloneCylenoBackup, LicenseType.TenantManagement, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(JobCalendarMonthlyInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Jobs Calendar" })]
        public async Task<IActionResult> GetMonthlyData(JobCalendarMonthlyDataRequest request, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // This follows the same pattern as the timeline action, but takes a monthly request
            // model and calls the monthly manager method, which is documented as returning
            // JobCalendarMonthlyInfo.
            var result = await jobCalendarManager.GetCalendarMonthlyData(request, query.ToQuery(), RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Get detailed job info for time block. Approach "get job details"
        /// </summary>
        [HttpPost]
        [Route("data/details")]
        [AllowRoles(AccessTokenRole.ReadOnlyUsers, AccessTokenRole.TenantManagementUsers, AccessTokenRole.ManagementUsers, AccessTokenRole.InfrastructureManager)]
        [AllowLicense(LicenseType.StandaloneCylenoBackup, LicenseType.TenantManagement, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<JobCalendarDetailedInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Jobs Calendar" })]
        public async Task<IActionResult> GetDetailedData(JobCalendarDataRequest request, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // The detailed result is documented as a Page of JobCalendarDetailedInfo, so the
            // sort-and-find query here drives paging over the jobs in the requested time block.
            var result = await jobCalendarManager.GetCalendarDetailedData(request, query.ToQuery(), RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Get backup server filter data. Approach "get calendar servers"
        /// </summary>
        [HttpGet]
        [Route("servers")]
        [AllowRoles(AccessTokenRole.ReadOnlyUsers, AccessTokenRole.TenantManagementUsers, AccessTokenRole.ManagementUsers, AccessTokenRole.InfrastructureManager, AccessTokenRole.Portal)]
        [AllowLicense(LicenseType.StandaloneCylenoBackup, LicenseType.TenantManagement, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<JobCalendarBackupServerInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Jobs Calendar" })]
        public async Task<IActionResult> GetServers([FromQuery] SortAndFindQueryModel? query = null)
        {
            // This is the only GET action and the only one that also admits the Portal role; it
            // takes no request body, so the query string alone shapes the server list.
            var result = await jobCalendarManager.GetServerList(query.ToQuery(), RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Get job filter data. Approach "get calendar jobs"
        /// </summary>
        [HttpPost]
        [Route("jobs")]
        [AllowRoles(AccessTokenRole.ReadOnlyUsers, AccessTokenRole.TenantManagementUsers, AccessTokenRole.ManagementUsers, AccessTokenRole.InfrastructureManager)]
        [AllowLicense(LicenseType.StandaloneCylenoBackup, LicenseType.TenantManagement, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<JobCalendarJobInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Jobs Calendar" })]
        public async Task<IActionResult> GetJobs(
            JobCalendarJobListRequest request,
            [FromQuery] SortAndFindQueryModel? query = null
        )
        {
            // The job filter list uses POST, unlike the server list, so its
            // JobCalendarJobListRequest criteria travel in the body while sorting and paging stay
            // in the query string.
            var result = await jobCalendarManager.GetJobs(request, query.ToQuery(), RequestCancel);
            return Ok(result);
        }
    }
}
