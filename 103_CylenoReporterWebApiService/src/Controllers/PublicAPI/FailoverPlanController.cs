/*
 * Serves read-only HTTP endpoints for failover plans: one lists them according to sort, filter and
 * paging options taken from the query string, and one returns a single plan by GUID. Both actions
 * pass a SortAndFindQuery to the same GetFailoverPlansAsync call on the injected manager. The
 * single-plan action builds its own equality filter instead of taking one from the client.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Every action needs an authenticated caller, and each action also restricts roles and
    /// license. Both actions map to API versions 2.2 and 2.3, so the two versions behave the same
    /// here.
    /// </summary>
    [Authorize]
    [Route("vbr/failoverPlans")]
    [PublicApi]
    [Microsoft.AspNetCore.Mvc.Produces("application/json")]
    [Microsoft.AspNetCore.Mvc.Consumes("application/json")]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class FailoverPlanController : BaseController
    {
        /// <summary>
        /// Set once by dependency injection and shared by both actions.
        /// </summary>
        private readonly IFailoverPlanManager _failoverPlanManager;

        public FailoverPlanController(IFailoverPlanManager failoverPlanManager)
        {
            _failoverPlanManager = failoverPlanManager;
        }

        /// <summary>
        /// Requests a list of failover plans
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("")]
        [AllowRoles(
            AccessTokenRole.Viewer,
            AccessTokenRole.Operator,
            AccessTokenRole.PortalUser,
            AccessTokenRole.OrganizationAdmin)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.MelneRio)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<FailoverPlanInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Failover Plans" })]
        [ActionName("GetFailoverPlans")]
        public async Task<IActionResult> GetFailoverPlans(
            [FromQuery]
            SortAndFindQueryModel query = null)
        {
            // The query model defaults to null. ToQuery is an extension method, so calling it on
            // null does not fail at this line, and what a null query becomes is decided inside
            // ToQuery.
            var result = await _failoverPlanManager.GetFailoverPlansAsync(query.ToQuery());

            return new OkObjectResult(result);
        }
        
        /// <summary>
        /// Requests a failover plan by UID
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("{failoverPlanUid:guid}")]
        [AllowRoles(
            AccessTokenRole.Viewer,
            AccessTokenRole.Operator,
            AccessTokenRole.PortalUser,
            AccessTokenRole.OrganizationAdmin)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.MelneRio)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(FailoverPlanInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Failover Plans" })]
        [ActionName("GetFailoverPlan")]
        public async Task<IActionResult> GetFailoverPlan(Guid failoverPlanUid)
        {
            // The property name is matched as a string, so it must stay in step with the name the
            // manager filters on.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Default,
                    Operation = Operation.Equal,
                    Property = "FailoverPlanUid",
		    Value = failoverPlanUid,
                }
            };
	    // Reuses the list lookup, so a single plan is found by the same filtering path as the list
	    // endpoint.
	    var result = await _failoverPlanManager.GetFailoverPlansAsync(query);
            // A zero TotalCount raises ObjectNotFoundException carrying the plan type and the
            // requested GUID. Otherwise SingleOrDefault returns null for an empty Items list and
            // throws if Items holds more than one element.
            return result.TotalCount > 0
                ? new OkObjectResult(result.Items.SingleOrDefault())
                : throw new ObjectNotFoundException(typeof(FailoverPlanInfo), failoverPlanUid);
        }
    }
}
