/*
 * Exposes billing cost and cost-multiplier settings under the "billing" route, as a thin layer
 * over IReportBillingManager. GET actions turn the bound SortAndFindQueryModel into a query with
 * ToQuery, pass the request-abort token, and return the manager's page as a 200 JSON body. PATCH
 * actions hand the JSON body to the matching setter and return an empty 200. Authorize, AllowRoles
 * and AllowLicense gate every action. The three license types match on every action, but the write
 * endpoints allow fewer roles than the reads.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Billing;
using Cyleno.Reporter.Shared.Infos.Diagnostics;
using Cyleno.Reporter.Shared.Infos.InventoryInfo.LineState;
using Cyleno.Reporter.Shared.Infos.RequestInfo;
using Cyleno.Reporter.Shared.Infos.Settings.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Extensions;
using static Cyleno.Reporter.WebApiService.Extensions.AuditEventsMiddleware;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// No action carries its own version mapping, so every endpoint answers on 2.1, 2.2 and 2.3
    /// alike, and 2.1 is only marked deprecated.
    /// </summary>
    [Authorize]
    [Route("billing")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class BillingSettingsController : BaseController
    {
        private readonly IReportBillingManager reportBillingManager;

        /// <summary>
        /// The manager arrives through dependency injection. It is the controller's only state, so
        /// each action is one call to it.
        /// </summary>
        public BillingSettingsController(IReportBillingManager reportBillingManager)
        {
            this.reportBillingManager = reportBillingManager;
        }

        private IReportBillingManager ReportBillingManager { get => reportBillingManager; }

        [HttpGet("cost/datastores")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.ReadBillingData, AccessTokenRole.ReportGenerator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<DatastoreCostInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetDatastoreCosts([FromQuery] SortAndFindQueryModel query = null)
        {
            // The null default of query goes straight into ToQuery; this action adds no null check
            // of its own.
            var data = await ReportBillingManager.GetDatastoreCosts(
                query.ToQuery(),
                RequestCancel);

            return Ok(data);
        }

        [HttpGet("cost/hosts")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.ReadBillingData, AccessTokenRole.ReportGenerator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<HostCostInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetHostCosts([FromQuery] SortAndFindQueryModel query = null)
        {
            // Same pattern as GetDatastoreCosts, but for per-host costs.
            var data = await ReportBillingManager.GetHostCosts(
                query.ToQuery(),
                RequestCancel);

            return Ok(data);
        }

        [HttpGet("multiplier/repositories")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.ReadBillingData, AccessTokenRole.ReportGenerator, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<RepositoryMultiplierInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetRepositoryMultipliers([FromQuery] string scope = null, [FromQuery] SortAndFindQueryModel query = null)
        {
            // scope is an optional query-string value passed through unchanged; null when the
            // client omits it.
            var data = await ReportBillingManager.GetRepositoryCostMultipliers(
                scope,
                query.ToQuery(),
                RequestCancel);

            return Ok(data);
        }

        [HttpGet("multiplier/datastores")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.ReadBillingData, AccessTokenRole.ReportGenerator, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<DatastoreMultiplierInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetDatastoreMultipliers([FromQuery] SortAndFindQueryModel query = null)
        {
            var data = await ReportBillingManager.GetDatastoreCostMultipliers(
                query.ToQuery(),
                RequestCancel);

            return Ok(data);
        }

        [HttpGet("multiplier/repositories/extents")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.ReadBillingData, AccessTokenRole.ReportGenerator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<ExtentMultiplierInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetExtentMultipliers([Required(AllowEmptyStrings = false)] int repositoryId, bool includeArchiveCapacityTiers = true, [FromQuery] SortAndFindQueryModel query = null)
        {
            var data = await ReportBillingManager.GetExtentCostMultipliers(
                repositoryId,
                includeArchiveCapacityTiers,
                query.ToQuery(),
                RequestCancel);

            return Ok(data);
        }

        [HttpPatch("cost/datastore")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> PatchDatastoreCost(PatchDatastoreCostRequest request)
        {
            // No cancellation token is passed here, unlike in SetRepositoryCostMultiplier.
            await ReportBillingManager.SetDatastoreCost(request);

            return Ok();
        }

        [HttpPatch("cost/host")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> PatchHostCost(PatchHostCostRequest request)
        {
            // Same flow as PatchDatastoreCost: the body goes to the manager without a token, and
            // the reply is an empty 200.
            await ReportBillingManager.SetHostCost(request);

            return Ok();
        }

        [HttpPatch("multiplier/repository")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> PatchRepositoryMultiplier(PatchRepositoryMultiplierRequest request)
        {
            // This setter is the only one in this controller that receives RequestCancel.
            await ReportBillingManager.SetRepositoryCostMultiplier(request, RequestCancel);

            return Ok();
        }

        [HttpPatch("multiplier/datastore")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> PatchDatastoreMultiplier(PatchDatastoreMultiplierRequest request)
        {
            // Called without RequestCancel, although Operator access matches the repository
            // multiplier write.
            await ReportBillingManager.SetDatastoreCostMultiplier(request);

            return Ok();
        }

        [HttpPatch("multiplier/repository/extent")]
        [AllowRoles(AccessTokenRole.ReigsteredUser, AccessTokenRole.License)]
        [AllowLicense(LicenseType.Enterprise, LicenseType.EnterprisePlus, LicenseType.Unlimited)]
        [SwaggerOperation(Tags = ["Billing Settings"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> PatchExtentMultiplier(PatchExtentMultiplierRequest request)
        {
            await ReportBillingManager.SetExtentCostMultiplier(request);

            return Ok();
        }
    }
}
