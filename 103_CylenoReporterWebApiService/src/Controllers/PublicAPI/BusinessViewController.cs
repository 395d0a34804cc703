/*
 * An ASP.NET Core controller for Business View categories and groups, with an extra endpoint that
 * locks or unlocks Business View access. The list endpoints turn the bound query-string model into
 * a query and return the page produced by the injected manager. The by-id endpoints reuse those
 * same manager methods with an equality filter on the identifier. They return the single match or
 * throw ObjectNotFoundException. The access endpoint only passes the request interval to the
 * monitor accessor. The only shared state is the two dependencies set in the constructor, which
 * never change afterwards.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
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
    /// Every action needs an authenticated caller, and each action then narrows access with its own
    /// roles and license. Version 2.1 is marked deprecated, but each action still maps to it, so
    /// 2.1 clients keep working.
    /// </summary>
    [Authorize]
    [Route("businessview")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class BusinessViewController : BaseController
    {
        /// <summary>
        /// Provides the category and group queries that back all four read endpoints.
        /// </summary>
        private readonly IBusinessViewManager businessViewManager;
        /// <summary>
        /// Used only by SetBusinessViewAccess to lock or unlock access.
        /// </summary>
        private readonly IMonitorAccessor monitorAccessor;

        public BusinessViewController(IBusinessViewManager businessViewManager, IMonitorAccessor monitorAccessor)
        {
            this.businessViewManager = businessViewManager;
            this.monitorAccessor = monitorAccessor;
        }

        /// <summary>
        /// Retrieves paginated list of available Business View categories
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("categories")]
        [AllowRoles(AccessTokenRole.ReportingAdministrator, AccessTokenRole.InfrastructureAdministrator,
            AccessTokenRole.InfrastructureAdministratorReadOnly, AccessTokenRole.ClientReporting)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<BusinessViewCategoryInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new []{ "Business View" })]
        [ActionName(nameof(GetBusinessViewCategories))]
        public async Task<IActionResult> GetBusinessViewCategories([FromQuery] SortAndFindQueryModel query = null)
        {
            // The page from the manager is returned as-is with 200.
            var categories = await businessViewManager.GetBusinessViewCategoriesAsync(query.ToQuery());
            return Ok(categories);
        }

        /// <summary>
        /// Retrieves Business View category by identifier
        /// </summary>
        /// <param name="categoryId">Category identifier</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("categories/{categoryId:long}")]
        [AllowRoles(AccessTokenRole.ReportingAdministrator, AccessTokenRole.InfrastructureAdministrator,
            AccessTokenRole.InfrastructureAdministratorReadOnly, AccessTokenRole.ClientReporting)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(BusinessViewCategoryInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Business View" })]
        [ActionName(nameof(GetBusinessViewCategory))]
        public async Task<IActionResult> GetBusinessViewCategory(long categoryId)
        {
            // Builds a query with an equality predicate on the identifier. The property name comes
            // from nameof, so renaming CategoryId on the info type keeps the filter in step with
            // it.
            var sortAndFindQuery = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Property = nameof(BusinessViewCategoryInfo.CategoryId),
                    Value = categoryId,
                    Operation = Operation.Equal,
                    Collation = Collation.NotSpecific
                }
            };

            // Goes through the same list method as GetBusinessViewCategories, so lookup by id
            // follows the same rules as the list.
            var categories = await businessViewManager.GetBusinessViewCategoriesAsync(sortAndFindQuery);
            // TotalCount decides found versus not found. For example, categoryId 7 with one match
            // gives TotalCount 1 and returns that item. SingleOrDefault throws if Items ever holds
            // more than one element.
            if (categories.TotalCount > 0)
            {
                return Ok(categories.Items.SingleOrDefault());
            }

            // Reached when no category matches the id. The exception carries the requested type
            // and id.
            throw new ObjectNotFoundException(typeof(BusinessViewCategoryInfo), categoryId);
        }

        /// <summary>
        /// Retrieves paginated list of available Business View groups
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("groups")]
        [AllowRoles(AccessTokenRole.ReportingAdministrator, AccessTokenRole.InfrastructureAdministrator,
            AccessTokenRole.InfrastructureAdministratorReadOnly, AccessTokenRole.ClientReporting)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<BusinessViewGroupInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Business View" })]
        [ActionName(nameof(GetBusinessViewGroups))]
        public async Task<IActionResult> GetBusinessViewGroups([FromQuery] SortAndFindQueryModel query = null)
        {
            // Same flow as the category list, but for groups.
            var groups = await businessViewManager.GetBusinessViewGroupsAsync(query.ToQuery());
            return Ok(groups);
        }

        /// <summary>
        /// Retrieves Business View group by identifier
        /// </summary>
        /// <param name="groupId">Group identifier</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("groups/{groupId:long}")]
        [AllowRoles(AccessTokenRole.ReportingAdministrator, AccessTokenRole.InfrastructureAdministrator,
            AccessTokenRole.InfrastructureAdministratorReadOnly, AccessTokenRole.ClientReporting)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(BusinessViewGroupInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Business View" })]
        [ActionName(nameof(GetBusinessViewGroup))]
        public async Task<IActionResult> GetBusinessViewGroup(long groupId)
        {
            // Same one-item, equality-filtered query as GetBusinessViewCategory, keyed on GroupId.
            var sortAndFindQuery = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Property = nameof(BusinessViewGroupInfo.GroupId),
                    Value = groupId,
                    Operation = Operation.Equal,
                    Collation = Collation.NotSpecific
                }
            };

            var groups = await businessViewManager.GetBusinessViewGroupsAsync(sortAndFindQuery);
            // Same found/not-found rule as for categories: TotalCount > 0 returns the single item.
            if (groups.TotalCount > 0)
            {
                return Ok(groups.Items.SingleOrDefault());
            }

            // Reached when no group matches groupId.
            throw new ObjectNotFoundException(typeof(BusinessViewGroupInfo), groupId);
        }

        /// <summary>
        /// Locks or unlocks business view access for the requested interval
        /// </summary>
        [HttpPost]
        [PrivateApi]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("access")]
        [AllowRoles(AccessTokenRole.ReportingAdministrator, AccessTokenRole.ReportingProcessor)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full, LicenseType.Community)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Business View" })]
        [ActionName(nameof(SetBusinessViewAccess))]
        public async Task<IActionResult> SetBusinessViewAccess(BusinessViewAccessRequest request)
        {
            // The Lock flag picks the accessor call, and both branches use the same Interval. This
            // endpoint also accepts Community licenses and the ReportingProcessor role, which the
            // read endpoints do not.
            if (request.Lock)
            {
                await monitorAccessor.LockBusinessViewAccess(request.Interval);
            }
            else
            {
                await monitorAccessor.UnlockBusinessViewAccess(request.Interval);
            }
            // Returns 204 with no body in both cases, as declared by the Swagger attribute.
            return NoContent();
        }
    }
}
