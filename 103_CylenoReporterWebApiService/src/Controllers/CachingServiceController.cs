/*
 * Exposes read-only GET endpoints over the reporting cache. One returns the cache database state,
 * and three page through its log as a hierarchy: task sessions, the jobs within a session, and the
 * events within a job. Each action passes its route and query arguments, plus the base
 * controller's RequestCancel, to the one injected IChamberOfReportsService and returns the awaited
 * result as a 200 response. No state is kept between calls.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.Cor.AuditLog;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Each action carries its own attributes allowing only the Administrator role and the VSPC,
    /// NFR and Standalone licenses; the controller is marked PrivateApi and declared only for API
    /// version 2.3.
    /// </summary>
    [Authorize]
    [Route("cache")]
    [PrivateApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.3")]
    public class CachingServiceController : BaseController
    {
        /// <summary>
        /// Assigned once in the constructor and the only collaborator; every action delegates to
        /// it.
        /// </summary>
        IChamberOfReportsService reportsFacade;

        public CachingServiceController(IChamberOfReportsService chamberOfReportsService) : base()
        {
            reportsFacade = chamberOfReportsService;
        }

        #region Cache database state

        [HttpGet]
        [Route("database/state")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.VSPC, LicenseType.NFR, LicenseType.Standalone)]
        [SwaggerResponse(200, "Success", typeof(CacheDatabaseStateInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Service" })]
        public async Task<IActionResult> GetCacheDatabaseState()
        {
            // The service result is returned as-is, so the response body is whatever the service
            // produces, documented as CacheDatabaseStateInfo.
            var state = await reportsFacade.GetDatabaseStateAsync(RequestCancel);
            return Ok(state);
        }

        #endregion

        #region Cache logs

        [HttpGet]
        [Route("log/sessions")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.VSPC, LicenseType.NFR, LicenseType.Standalone)]
        [SwaggerResponse(200, "Success", typeof(Page<CacheTaskSessionInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Service" })]
        public async Task<IActionResult> GetCacheTaskSessions([FromQuery] SortAndFindQueryPrivateModel? queryModel = null)
        {
            // The optional sort-and-find model is passed through unchanged, so paging, sorting,
            // filtering and the handling of an absent model are left to the service.
            var taskSessions = await reportsFacade.GetTaskSessionsAsync(queryModel, RequestCancel);
            return Ok(taskSessions);
        }

        /// <summary>
        /// The :guid route constraint keeps a session id that is not a GUID from matching this
        /// route, so the service only receives parsed ids.
        /// </summary>
        [HttpGet]
        [Route("log/sessions/{taskSessionId:guid}/jobs")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.VSPC, LicenseType.NFR, LicenseType.Standalone)]
        [SwaggerResponse(200, "Success", typeof(Page<CacheJobInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Service" })]
        public async Task<IActionResult> GetCacheJobs(Guid taskSessionId, [FromQuery] SortAndFindQueryPrivateModel? queryModel = null)
        {
            var jobs = await reportsFacade.GetJobsAsync(taskSessionId, queryModel, RequestCancel);
            return Ok(jobs);
        }

        [HttpGet]
        [Route("log/sessions/{taskSessionId:guid}/jobs/{jobId:guid}/events")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.VSPC, LicenseType.NFR, LicenseType.Standalone)]
        [SwaggerResponse(200, "Success", typeof(Page<CacheJobEventInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Service" })]
        public async Task<IActionResult> GetCacheJobEvents(Guid taskSessionId, Guid jobId, [FromQuery] SortAndFindQueryPrivateModel? query = null)
        {
            // Both ids scope the lookup to one job inside one session, and the query model refines
            // the page of events returned.
            var events = await reportsFacade.GetJobEventsAsync(taskSessionId, jobId, query, RequestCancel);
            return Ok(events);
        }

        #endregion
    }
}
