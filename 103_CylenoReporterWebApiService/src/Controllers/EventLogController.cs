/*
 * Serves task session history under the "sessions" route: a paged, sortable list, one session by
 * integer id, and the detail entries of one session. Each action passes its input to the injected
 * collecting manager and wraps the awaited result in a 200 response, so filtering, paging and
 * lookups all happen in the manager.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Collectors;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Each action needs an authenticated caller and must also pass its own role and license
    /// filters; version 2.1 is still routed but marked deprecated.
    /// </summary>
    [Authorize]
    [Route("sessions")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class EventLogController : BaseController
    {
        public EventLogController(ICollectingManager collectingManager)
        {
            CollectingManager = collectingManager;
        }

        /// <summary>
        /// Set once by the constructor and shared by all three actions.
        /// </summary>
        private ICollectingManager CollectingManager { get; }
        
        [HttpGet]
        [Route("")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(Page<JobSessionInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Task Sessions" })]
        public async Task<IActionResult> GetJobSessions([FromQuery] SortAndFindQueryModel query = null)
        {
            // An extension method turns the query-string model into data query options, and the
            // manager returns one page of sessions that match them.
            var dataQueryOptions = query.ToQuery();

            IPage<JobSessionInfo, object> jobSessionInfoPage = await CollectingManager.GetEventLog(dataQueryOptions);

            return Ok(jobSessionInfoPage);
        }
        
        [HttpGet]
        [Route("{sessionId:int}")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(JobSessionInfo))]
        [SwaggerResponse(204)]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Task Sessions" })]
        public async Task<IActionResult> GetJobSession(int sessionId)
        {
            // The int route constraint keeps non-numeric ids from reaching this action. If the
            // manager returns null, the default MVC no-content formatter writes it as 204, which
            // matches the declared 204 response.
            JobSessionInfo sessionInfo = await CollectingManager.GetJobSession(sessionId);

            return Ok(sessionInfo);
        }
        
        [HttpGet]
        [Route("{sessionId:int}/details")]
        [AllowRoles(AccessTokenRole.BackupAdmin, AccessTokenRole.GlobalServiceAccount)]
        [AllowLicense(LicenseType.Standard, LicenseType.Advanced, LicenseType.Premium)]
        [SwaggerResponse(200, "Success", typeof(ICollection<JobSessionDetailsInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Task Sessions" })]
        public async Task<IActionResult> GetJobSessionDetails(int sessionId)
        {
            // The detail collection is returned as it is; this action does not check whether the
            // session exists.
            ICollection<JobSessionDetailsInfo> data = await CollectingManager.GetEventLogDetails(sessionId);

            return Ok(data);
        }
    }
}
