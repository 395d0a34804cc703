/*
 * Serves read-only HTTP GET endpoints for public cloud backup policies and cloud resources (VMs,
 * file shares, databases), each passing the caller's sort-and-find query to the injected
 * IPublicCloudManager and returning its result with 200 OK. The only state is that manager, set
 * once by the constructor and used by every action. Version 2.1 exposes a combined
 * cloudBackupPolicies listing and a single-policy lookup that this controller builds itself.
 * Versions 2.2 and 2.3 replace these with per-kind policy routes, where the policy Guid goes to
 * the manager alongside the query. Every action repeats the same role list and license
 * requirement.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using MelneRio.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// The class-level Authorize applies to every action, and each action adds its own AllowRoles
    /// and AllowLicense filters on top of it. Version 2.1 is marked deprecated but still served.
    /// Actions pick their versions with MapToApiVersion, so a new action without that attribute
    /// will not be tied to a specific listed version.
    /// </summary>
    [Authorize]
    [Route("publicCloud")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class PublicCloudController : BaseController
    {
        /// <summary>
        /// Injected once and never reassigned; every action below delegates its data access to it.
        /// </summary>
        private readonly IPublicCloudManager _publicCloudManager;

        /// <summary>
        /// Receives the manager from the ASP.NET Core dependency injection container when a request
        /// is routed here.
        /// </summary>
        public PublicCloudController(IPublicCloudManager publicCloudManager)
        {
            // No null check is done, so the actions rely on the container supplying an instance.
            _publicCloudManager = publicCloudManager;
        }

        /// <summary>
        /// Get a page of cloud backup policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("cloudBackupPolicies")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudBackupPolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudBackupPolicies")]
        public async Task<IActionResult> GetCloudBackupPolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            // ToQuery is an extension method, so calling it when query is null does not fault at
            // this call site; how an absent query becomes a SortAndFindQuery is left to that
            // extension. The manager's page is returned as is, with paging metadata included.
            var result = await _publicCloudManager.GetCloudBackupPoliciesAsync(query.ToQuery());

            // Returns the page even when it holds no items, so an empty listing is a 200 response,
            // not an error.
            return Ok(result);
        }

        /// <summary>
        /// Get a cloud backup policy
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("cloudBackupPolicies/{policyUid:guid}")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(CloudBackupPolicyInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudBackupPolicy")]
        public async Task<IActionResult> GetCloudBackupPolicy(Guid policyUid)
        {
            // Builds a one-item query by hand instead of taking one from the caller: offset 0 and
            // limit 1 ask for at most the first match. The filter is an equality test on PolicyUid
            // against the route Guid. Because PolicyUid is given through nameof, renaming that
            // property on CloudBackupPolicyInfo keeps the filter consistent with the property
            // name. Collation is set to case-insensitive even though the compared value is a Guid.
            var sortAndFindQuery = new SortAndFindQuery(offset: 0, limit: 1)
            {
                Filter = new PredicateExpression
                {
                    Property = nameof(CloudBackupPolicyInfo.PolicyUid),
                    Operation = Operation.Equal,
                    Collation = Collation.CaseInsensitive,
                    Value = policyUid
                }
            };

            // Reuses the same manager method as the listing action, so the single lookup goes
            // through the same filtering and paging path as the page endpoint.
            var policies = await _publicCloudManager.GetCloudBackupPoliciesAsync(sortAndFindQuery);

            // The check uses TotalCount, the number of matches before paging, not the item count.
            // For example, one stored policy with this Guid gives TotalCount 1 and Items holding
            // that policy, so it is returned. No match gives TotalCount 0 and falls through to the
            // exception.
            if (policies.TotalCount > 0)
            {
                // With limit 1 the page is expected to hold one item. SingleOrDefault throws if
                // Items has more than one element and returns null if Items is empty.
                return Ok(policies.Items.SingleOrDefault());
            }

            // Absence is reported by throwing, carrying the policy type and the requested Guid,
            // not by returning an empty body. How the exception becomes an HTTP response is
            // decided outside this action.
            throw new ObjectNotFoundException(typeof(CloudBackupPolicyInfo), policyUid);
        }

        /// <summary>
        /// Get a page of cloud Vm policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/virtualMachines")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudVmPolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVmPolicies")]
        public async Task<IActionResult> GetCloudVmPolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            // Null in the first argument marks the unfiltered listing. GetCloudVmPolicy passes the
            // route Guid in that slot instead, so the two actions share one manager call and
            // differ only in that argument.
            var result = await _publicCloudManager.GetCloudVmPoliciesAsync(null, query.ToQuery());

            // Whatever page the manager builds goes out unchanged with 200 OK.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud Vm policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/virtualMachines/{policyUid:guid}")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudVmPolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVmPolicy")]
        public async Task<IActionResult> GetCloudVmPolicy(Guid policyUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Unlike the 2.1 backup-policy lookup, this returns a page, not a single object. The
            // caller's query still applies on top of the policy Guid, and no not-found exception
            // is raised here, so an unknown Guid yields whatever the manager returns for it.
            var result = await _publicCloudManager.GetCloudVmPoliciesAsync(policyUid, query.ToQuery());

            // The Swagger response type declares a page of CloudVmPolicyInfo, matching what is
            // returned here.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud file share policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/fileShares")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudFileSharePolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetFileSharePolicies")]
        public async Task<IActionResult> GetFileSharePolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            // Same pattern as the VM policy listing: null in the policy slot, with the caller's
            // query converted by ToQuery.
            var result = await _publicCloudManager.GetCloudFileSharePoliciesAsync(null, query.ToQuery());

            // An empty result is still a 200 with the page as the body.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud file share policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/fileShares/{policyUid:guid}")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudFileSharePolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetFileSharePolicy")]
        public async Task<IActionResult> GetFileSharePolicy(Guid policyUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Passes the route Guid together with the caller's query, so filtering, sorting and
            // paging from the query string combine with the policy restriction inside the manager.
            var result = await _publicCloudManager.GetCloudFileSharePoliciesAsync(policyUid, query.ToQuery());

            // A page is returned even for a single policy Guid, matching the declared page
            // response type.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud database policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/databases")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudDatabasePolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetDatabasePolicies")]
        public async Task<IActionResult> GetDatabasePolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            // Null policy argument gives the full database policy listing, shaped only by the
            // caller's query.
            var result = await _publicCloudManager.GetCloudDatabasePoliciesAsync(null, query.ToQuery());

            // Returned as is, with the same 200 behavior as the other listings.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud database policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/databases/{policyUid:guid}")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudDatabasePolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetDatabasePolicy")]
        public async Task<IActionResult> GetDatabasePolicy(Guid policyUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The route constraint guid means a non-Guid segment never reaches this action, so
            // policyUid is always a parsed Guid here.
            var result = await _publicCloudManager.GetCloudDatabasePoliciesAsync(policyUid, query.ToQuery());

            // No not-found exception is raised here: an unknown Guid produces whatever page the
            // manager returns for it.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud network policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/networks")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudNetworkPolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetNetworkPolicies")]
        public async Task<IActionResult> GetNetworkPolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            // Network policies follow the same two-argument convention, with null meaning no
            // single-policy restriction.
            var result = await _publicCloudManager.GetCloudNetworkPoliciesAsync(null, query.ToQuery());

            // The page from the manager is passed straight through as the response body.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud network policies
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("policies/networks/{policyUid:guid}")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudNetworkPolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetNetworkPolicy")]
        public async Task<IActionResult> GetNetworkPolicy(Guid policyUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Pairs with GetNetworkPolicies and differs only by forwarding the route Guid to the
            // manager.
            var result = await _publicCloudManager.GetCloudNetworkPoliciesAsync(policyUid, query.ToQuery());

            // The response is still a page, matching the declared page type.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud VMs
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudVms")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudVmInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetPublicCloudVms")]
        public async Task<IActionResult> GetPublicCloudVms([FromQuery] SortAndFindQueryModel query = null)
        {
            // This is the only action mapped to all three versions (2.1, 2.2 and 2.3), so its
            // route and response shape must stay compatible with every one of them. The manager
            // method takes the converted query alone, with no policy argument.
            var result = await _publicCloudManager.GetPublicCloudVmsAsync(query.ToQuery());

            // The manager's page goes out unchanged with 200 OK.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud file shares
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudFileShares")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudFileShareInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetPublicCloudFileShares")]
        public async Task<IActionResult> GetPublicCloudFileShares([FromQuery] SortAndFindQueryModel query = null)
        {
            // File shares are listed only in 2.2 and 2.3. Like the other resource listings, only
            // the converted query is passed.
            var result = await _publicCloudManager.GetPublicCloudFileSharesAsync(query.ToQuery());

            // An empty page is still a successful response.
            return Ok(result);
        }

        /// <summary>
        /// Get a page of cloud databases
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudDatabases")]
        [AllowRoles(AccessTokenRole.AdminAccess, AccessTokenRole.ServerAdminAccess, AccessTokenRole.ReadOnlyAccess, AccessTokenRole.PublicCloudMonitoringAccess)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerOperation(Tags = new[] { "Public Cloud" })]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<CloudDatabaseInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetPublicCloudDatabases")]
        public async Task<IActionResult> GetPublicCloudDatabases([FromQuery] SortAndFindQueryModel query = null)
        {
            // Database resources use the same single-argument manager call as the VM and
            // file-share listings.
            var result = await _publicCloudManager.GetPublicCloudDatabasesAsync(query.ToQuery());

            // Returns the manager's page directly, so paging metadata reaches the caller exactly
            // as the manager produced it.
            return Ok(result);
        }
    }
}
