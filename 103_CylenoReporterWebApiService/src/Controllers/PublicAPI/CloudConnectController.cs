/*
 * Serves read-only HTTP GET endpoints under the cloudConnect route for cloud gateways, gateway
 * pools, tenants and tenant quotas, and passes every request to the injected ICloudConnectManager.
 * The list endpoints convert the bound SortAndFindQueryModel with ToQuery and return the manager's
 * result unchanged. The by-id endpoints build their own query with an equality filter on one id
 * property. They throw ObjectNotFoundException when the manager reports no match and otherwise
 * return the single item. Each action is also gated by the class-level Authorize attribute plus
 * its own license and role attributes, and the manager is the only state the actions share.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Provides methods for Cyleno Cloud Connect
    /// </summary>
    [Authorize]
    [Route("cloudConnect")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class CloudConnectController : BaseController
    {
        /// <summary>
        /// The manager that every action calls; it is assigned only in the constructor and is not
        /// changed after that.
        /// </summary>
        private ICloudConnectManager _cloudConnectManager;

        /// <summary>
        /// The manager is supplied by the caller, in practice dependency injection, and the
        /// constructor stores it without checking it for null.
        /// </summary>
        public CloudConnectController(ICloudConnectManager cloudConnectManager)
        {
            // Every action dereferences this field, so a null manager shows up as a failure on the
            // first request rather than here.
            _cloudConnectManager = cloudConnectManager;
        }

        /// <summary>
        /// Returns list of Cloud Gateways
        /// </summary>
        /// <param name="query"><see cref="SortAndFindQueryModel"/></param><br/>
        /// <response code="200">Success</response>                          
        /// <response code="400">Bad Request</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudGateways")]
        [ActionName("GetCloudGateways")]
        [SwaggerResponse(200, "Success", typeof(Page<CloudGatewayInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudGateways([FromQuery] SortAndFindQueryModel query = null)
        {
            // Paging, sorting and filtering all come from the query string through ToQuery, so
            // what the caller may filter on is decided by the manager.
            var result = await _cloudConnectManager.GetCloudGatewaysAsync(query.ToQuery());
            // The manager's result is returned as the 200 body unchanged; Swagger documents it as
            // a Page of CloudGatewayInfo.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single Cloud Gateway using ID
        /// </summary>
        /// <remarks>
        /// Use cloud gateway ID to get. Please send all required fields
        /// </remarks>
        /// <param name="cloudGatewayId">Cloud Gateway ID</param>
        /// <response code="200">Success</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudGateways/{cloudGatewayId:long}")]
        [ActionName("GetCloudGateway")]
        [SwaggerResponse(200, "Success", typeof(CloudGatewayInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudGateway(long cloudGatewayId)
        {
            // Builds a query whose only filter is CloudGatewayId equal to the route value. Because
            // the route constraint is long, a request such as cloudGateways/abc never reaches this
            // action.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Collation = Collation.OrdinalIgnoreCase,
                    Property = "CloudGatewayId",
                    Value = cloudGatewayId
                }
            };

            // Reuses the list call with this filter, so a single gateway is looked up by the same
            // rules and permissions as the list.
            var filteredList = await _cloudConnectManager.GetCloudGatewaysAsync(query);
            // A total count of zero or less means no gateway has this id. For example,
            // cloudGateways/7 with no match throws ObjectNotFoundException for CloudGatewayInfo
            // with id 7.
            if (filteredList.TotalCount <= 0)
            {
                // The exception carries the requested type and id; the status code it becomes is
                // decided outside this controller.
                throw new ObjectNotFoundException(typeof(CloudGatewayInfo), cloudGatewayId);
            }

            // SingleOrDefault returns null if the page holds no items and throws
            // InvalidOperationException if it holds more than one, so the filter is expected to
            // match at most one gateway.
            return Ok(filteredList.Items.SingleOrDefault());
        }

        /// <summary>
        /// Returns list of Cloud Gateway Pools
        /// </summary>
        /// <param name="query"><see cref="SortAndFindQueryModel"/></param><br/>
        /// <response code="200">Success</response>                          
        /// <response code="400">Bad Request</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudGatewayPools")]
        [ActionName("GetCloudGatewayPools")]
        [SwaggerResponse(200, "Success", typeof(Page<CloudGatewayPoolInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudGatewayPools([FromQuery] SortAndFindQueryModel query = null)
        {
            // Same flow as the gateway list, but against the pool collection; the bound query is
            // converted with ToQuery before it is handed over.
            var result = await _cloudConnectManager.GetCloudGatewayPoolsAsync(query.ToQuery());
            // The 200 body is the manager's page of CloudGatewayPoolInfo, returned as is.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single Cloud Gateway Pool using ID
        /// </summary>
        /// <remarks>
        /// Use cloud gateway pool ID to get. Please send all required fields
        /// </remarks>
        /// <param name="cloudGatewayPoolId">Cloud Gateway Pool ID</param>
        /// <response code="200">Success</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudGatewayPools/{cloudGatewayPoolId:long}")]
        [ActionName("GetCloudGatewayPool")]
        [SwaggerResponse(200, "Success", typeof(CloudGatewayPoolInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudGatewayPool(long cloudGatewayPoolId)
        {
            // Single-pool lookup: the same one-filter query as for gateways, with the equality
            // predicate on CloudGatewayPoolId.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Collation = Collation.OrdinalIgnoreCase,
                    Property = "CloudGatewayPoolId",
                    Value = cloudGatewayPoolId
                }
            };

            // The pool is looked up through the list method, so any restrictions that method
            // applies also apply here.
            var filteredList = await _cloudConnectManager.GetCloudGatewayPoolsAsync(query);
            // When no pool matches, for example cloudGatewayPools/12 with no match, the request
            // ends with ObjectNotFoundException for CloudGatewayPoolInfo and id 12.
            if (filteredList.TotalCount <= 0)
            {
                // The exception is thrown before any response is written, so no partial body is
                // sent.
                throw new ObjectNotFoundException(typeof(CloudGatewayPoolInfo), cloudGatewayPoolId);
            }

            // If more than one pool comes back, SingleOrDefault throws; if the page is empty while
            // the count is positive, the body is null.
            return Ok(filteredList.Items.SingleOrDefault());
        }

        /// <summary>
        /// Returns list of Cloud Tenants
        /// </summary>
        /// <param name="query"><see cref="SortAndFindQueryModel"/></param><br/>
        /// <response code="200">Success</response>                          
        /// <response code="400">Bad Request</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("tenants")]
        [ActionName("GetCloudTenants")]
        [SwaggerResponse(200, "Success", typeof(Page<TenantInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudTenants([FromQuery] SortAndFindQueryModel query = null)
        {
            // Tenant list: the query-string model is converted and passed straight to
            // GetCloudTenantsAsync.
            var result = await _cloudConnectManager.GetCloudTenantsAsync(query.ToQuery());
            // Returns the page of TenantInfo from the manager with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single Cloud Tenant using ID
        /// </summary>
        /// <remarks>
        /// Use Tenant ID to get. Please send all required fields
        /// </remarks>
        /// <param name="tenantId">Tenant ID</param>
        /// <response code="200">Success</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("tenants/{tenantId:long}")]
        [ActionName("GetCloudTenant")]
        [SwaggerResponse(200, "Success", typeof(TenantInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudTenant(long tenantId)
        {
            // The filter is TenantId equal to the route value; for tenants/42 it carries Value 42
            // with Operation.Equal.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Collation = Collation.OrdinalIgnoreCase,
                    Property = "TenantId",
                    Value = tenantId
                }
            };

            // The tenant is found through the tenant list call filtered to the one id.
            var filteredList = await _cloudConnectManager.GetCloudTenantsAsync(query);
            // A count of zero means tenant 42 does not exist, and the lookup ends in
            // ObjectNotFoundException for TenantInfo.
            if (filteredList.TotalCount <= 0)
            {
                // Reports the requested tenant id as given, even though no record was found for
                // it.
                throw new ObjectNotFoundException(typeof(TenantInfo), tenantId);
            }

            // Returns the only tenant on the page; a second match would make SingleOrDefault
            // throw.
            return Ok(filteredList.Items.SingleOrDefault());
        }

        /// <summary>
        /// Returns list of Cloud Tenant Quotas for all tenants
        /// </summary>
        /// <param name="query"><see cref="SortAndFindQueryModel"/></param><br/>
        /// <response code="200">Success</response>                          
        /// <response code="400">Bad Request</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("tenants/tenantQuotas")]
        [ActionName("GetCloudTenantQuotas")]
        [SwaggerResponse(200, "Success", typeof(Page<TenantQuotasInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudTenantQuotas([FromQuery] SortAndFindQueryModel query = null)
        {
            // The route tenants/tenantQuotas does not collide with tenants/{tenantId:long},
            // because the long constraint rejects the literal segment tenantQuotas. Quotas for all
            // tenants are fetched with the caller's query.
            var result = await _cloudConnectManager.GetAllCloudTenantQuotasAsync(query.ToQuery());
            // The body is a Page of TenantQuotasInfo covering every tenant the query selects.
            return Ok(result);
        }

        /// <summary>
        /// Returns list of Cloud Tenant Quotas for single tenant
        /// </summary>
        /// <remarks>
        /// Use Tenant ID. Please send all required fields
        /// </remarks>
        /// <param name="tenantId">Tenant ID</param>
        /// <param name="query"><see cref="SortAndFindQueryModel"/></param><br/>
        /// <response code="200">Success</response>
        /// <response code="400">Bad Request</response>
        /// <response code="403">Access denied</response>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("tenants/{tenantId:long}/tenantQuotas")]
        [ActionName("GetCloudTenantQuota")]
        [SwaggerResponse(200, "Success", typeof(Page<TenantQuotasInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Cloud Connect" })]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [AllowRoles(AccessTokenRole.ProtectionOperator, AccessTokenRole.ProtectionExpert, AccessTokenRole.ProtectionAdministrator, AccessTokenRole.ProtectionViewer)]
        public async Task<IActionResult> GetCloudTenantQuota(long tenantId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Passes the tenant id from the route and the converted query separately, so the
            // caller's filters narrow the quotas of that one tenant. No ObjectNotFoundException is
            // thrown here, even when the tenant has no quotas.
            var result = await _cloudConnectManager.GetCloudTenantQuotasAsync(tenantId, query.ToQuery());
            // The result is returned as 200 even when the page is empty, unlike the single-item
            // actions, which throw on no match.
            return Ok(result);
        }
    }
}
