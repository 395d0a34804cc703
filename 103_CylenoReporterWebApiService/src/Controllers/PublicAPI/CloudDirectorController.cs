/*
 * Serves read-only HTTP GET endpoints over Cloud Director inventory data, and every action hands
 * its work to one injected manager. Each resource kind comes as a pair of actions. The list action
 * turns the optional query-string model into a query and returns the manager's page unchanged. The
 * by-id action builds its own query that filters by equality on that kind's id property, then
 * either returns the item or throws ObjectNotFoundException, based on the page's TotalCount. The
 * VM listing for one vApp is the only action that passes a route id straight to the manager
 * instead of building a filter.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI;

/// <summary>
/// These class-level attributes apply to every action: callers must be authenticated, bodies are
/// JSON both ways, and versions 2.1 (marked deprecated), 2.2 and 2.3 are declared. Each action also
/// maps itself to all three versions, so adding or dropping a version means editing both this list
/// and every MapToApiVersion group.
/// </summary>
[Authorize]
[Route("cloudDirector")]
[PublicApi]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class CloudDirectorController : BaseController
{
    /// <summary>
    /// Assigned once by the constructor and read by every action. The controller holds no other
    /// state, so each response comes from this manager alone.
    /// </summary>
    private readonly ICloudDirectorManager _cloudDirectorManager;

    /// <summary>
    /// Receives the manager through constructor injection and stores it as given, with no null
    /// check.
    /// </summary>
    public CloudDirectorController(ICloudDirectorManager cloudDirectorManager)
    {
        _cloudDirectorManager = cloudDirectorManager;
    }

    /// <summary>
    /// The list action pattern starts here. The optional query model is converted by ToQuery, and
    /// the manager's page becomes the 200 body without reshaping. Every action in the controller
    /// repeats the same AllowRoles and AllowLicense attributes, so changing access rules means
    /// editing each action.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("objectRelations")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorObjectRelationsInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetObjectRelations")]
    public async Task<IActionResult> GetObjectRelations([FromQuery] SortAndFindQueryModel query = null)
    {
        // ToQuery is an extension method, so a null model (the parameter's default when no query
        // string binds) is passed into ToQuery rather than failing at this call.
        var result = await _cloudDirectorManager.GetObjectRelationsAsync(query: query.ToQuery());
        return Ok(result);
    }

    /// <summary>
    /// The :long route constraint lets only values that parse as a 64-bit integer reach this
    /// action. For example, objectRelations/42 binds objectId to 42, while objectRelations/abc
    /// matches no route in this controller.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("objectRelations/{objectId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(CloudDirectorObjectRelationsInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetObjectRelation")]
    public async Task<IActionResult> GetObjectRelation(long objectId)
    {
        // Reuses the list method with a filter instead of calling a dedicated lookup. The filter
        // compares the ObjectId property for equality with the route value, and nameof keeps the
        // property name in step if the info type's member is renamed. Every by-id action passes
        // the same constructor arguments (0, 1).
        var objectRelations = await _cloudDirectorManager.GetObjectRelationsAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(CloudDirectorObjectRelationsInfo.ObjectId),
                Value = objectId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        // TotalCount is the match count the manager reports, which can differ from the number of
        // items in the page. Any positive count takes this branch, so a count of 1 returns the
        // item and a count of 0 falls through to the exception.
        if (objectRelations.TotalCount > 0)
        {
            // SingleOrDefault returns null when Items is empty, which gives a 200 with a null
            // body. It throws InvalidOperationException when Items holds more than one entry.
            return Ok(objectRelations.Items.SingleOrDefault());
        }

        // Reached when the reported count is zero. The exception carries the requested type and
        // id, and turning it into an HTTP response happens outside this controller.
        throw new ObjectNotFoundException(typeof(CloudDirectorObjectRelationsInfo), objectId);
    }

    /// <summary>
    /// Lists organizations through the same pass-through pattern, with the manager's page returned
    /// as is.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("organizations")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<OrganizationInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdOrganizations")]
    public async Task<IActionResult> GetVcdOrganizations([FromQuery] SortAndFindQueryModel query = null)
    {
        var result = await _cloudDirectorManager.GetVcdOrganizationsAsync(query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("organizations/{organizationId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(OrganizationInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdOrganization")]
    public async Task<IActionResult> GetVcdOrganization(long organizationId)
    {
        // Filters on OrganizationId. The remaining by-id actions follow this shape and differ only
        // in the manager method called, the info type and the property named in the filter.
        var organizations = await _cloudDirectorManager.GetVcdOrganizationsAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(OrganizationInfo.OrganizationId),
                Value = organizationId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        if (organizations.TotalCount > 0)
        {
            return Ok(organizations.Items.SingleOrDefault());
        }

        // Passes OrganizationInfo as the type, so the exception tells which kind of id was not
        // found, even though ids of different kinds can share the same number.
        throw new ObjectNotFoundException(typeof(OrganizationInfo), organizationId);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("organizationVdcs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<OrganizationVdcInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdOrganizationVdcs")]
    public async Task<IActionResult> GetVcdOrganizationVdcs([FromQuery] SortAndFindQueryModel query = null)
    {
        // Lists organization VDCs. The query model alone decides filtering, sorting and paging for
        // this call.
        var result = await _cloudDirectorManager.GetVcdOrganizationVdcsAsync(query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("organizationVdcs/{organizationVdcId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(OrganizationVdcInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdOrganizationVdc")]
    public async Task<IActionResult> GetVcdOrganizationVdc(long organizationVdcId)
    {
        // Filters on OrganizationVdcId with equality against the route value, using the same fixed
        // constructor arguments as the other lookups.
        var organizationVdcs = await _cloudDirectorManager.GetVcdOrganizationVdcsAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(OrganizationVdcInfo.OrganizationVdcId),
                Value = organizationVdcId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        if (organizationVdcs.TotalCount > 0)
        {
            return Ok(organizationVdcs.Items.SingleOrDefault());
        }

        // Thrown with OrganizationVdcInfo as the type when no organization VDC matches the id.
        throw new ObjectNotFoundException(typeof(OrganizationVdcInfo), organizationVdcId);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("providerVdcs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<ProviderVdcInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdProviderVdcs")]
    public async Task<IActionResult> GetVcdProviderVdcs([FromQuery] SortAndFindQueryModel query = null)
    {
        // Lists provider VDCs with the converted query and returns the manager's page unchanged.
        var result = await _cloudDirectorManager.GetVcdProviderVdcsAsync(query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("providerVdcs/{providerVdcId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(ProviderVdcInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdProviderVdc")]
    public async Task<IActionResult> GetVcdProviderVdc(long providerVdcId)
    {
        // Filters on ProviderVdcId. An id such as 7 from providerVdcs/7 becomes the filter value
        // that is compared for equality.
        var providerVdcs = await _cloudDirectorManager.GetVcdProviderVdcsAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(ProviderVdcInfo.ProviderVdcId),
                Value = providerVdcId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        if (providerVdcs.TotalCount > 0)
        {
            return Ok(providerVdcs.Items.SingleOrDefault());
        }

        throw new ObjectNotFoundException(typeof(ProviderVdcInfo), providerVdcId);
    }

    /// <summary>
    /// This route shares the providerVdcs prefix with the by-id route. Because the segment
    /// "datastores" fails the :long constraint, providerVdcs/datastores reaches this action while
    /// providerVdcs/7 reaches GetVcdProviderVdc.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("providerVdcs/datastores")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorDatastoreInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdDatastores")]
    public async Task<IActionResult> GetVcdDatastores([FromQuery] SortAndFindQueryModel query = null)
    {
        // No provider VDC id is passed here, so the query alone decides which datastores come
        // back, despite the nested route.
        var result = await _cloudDirectorManager.GetVcdDatastoresAsync(query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("providerVdcs/datastores/{datastoreId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(CloudDirectorDatastoreInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdDatastore")]
    public async Task<IActionResult> GetVcdDatastore(long datastoreId)
    {
        // Filters on DatastoreId, following the same lookup pattern and not-found handling as the
        // other by-id actions.
        var datastores = await _cloudDirectorManager.GetVcdDatastoresAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(CloudDirectorDatastoreInfo.DatastoreId),
                Value = datastoreId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        if (datastores.TotalCount > 0)
        {
            return Ok(datastores.Items.SingleOrDefault());
        }

        throw new ObjectNotFoundException(typeof(CloudDirectorDatastoreInfo), datastoreId);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vApps")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorVAppInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdVApps")]
    public async Task<IActionResult> GetVcdVApps([FromQuery] SortAndFindQueryModel query = null)
    {
        // Lists vApps with the converted query and returns the manager's page unchanged.
        var result = await _cloudDirectorManager.GetVcdVAppsAsync(query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vApps/{vAppId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(CloudDirectorVAppInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdVApp")]
    public async Task<IActionResult> GetVcdVApp(long vAppId)
    {
        // Filters on VAppId. The same id later scopes the per-vApp VM listing, where it is passed
        // to the manager directly instead of through a filter.
        var vApps = await _cloudDirectorManager.GetVcdVAppsAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(CloudDirectorVAppInfo.VAppId),
                Value = vAppId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        if (vApps.TotalCount > 0)
        {
            return Ok(vApps.Items.SingleOrDefault());
        }

        throw new ObjectNotFoundException(typeof(CloudDirectorVAppInfo), vAppId);
    }

    /// <summary>
    /// Works like the datastores route: "vms" fails the :long constraint, so vApps/vms lands here
    /// rather than on GetVcdVApp. This action lists VMs across all vApps through a separate manager
    /// method.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vApps/vms")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorVmInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdVAppsVms")]
    public async Task<IActionResult> GetVcdVAppsVms([FromQuery] SortAndFindQueryModel query = null)
    {
        var result = await _cloudDirectorManager.GetAllVcdVAppsVmsAsync(query: query.ToQuery());
        return Ok(result);
    }

    /// <summary>
    /// Combines a constrained route id with the optional query model. For example, vApps/5/vms?…
    /// binds vAppId to 5 and binds the query string to the model.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vApps/{vAppId:long}/vms")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorVmInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetVcdVAppVms")]
    public async Task<IActionResult> GetVcdVAppVms(long vAppId, [FromQuery] SortAndFindQueryModel query = null)
    {
        // The vApp id goes to the manager as its own argument next to the converted query, so the
        // manager scopes the results to that vApp. For an unknown vApp id, this action returns
        // whatever page the manager produces and throws no ObjectNotFoundException itself.
        var result = await _cloudDirectorManager.GetVcdVAppVmsAsync(vAppId ,query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("cloudDirectorServers")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetCloudDirectors")]
    public async Task<IActionResult> GetCloudDirectors([FromQuery] SortAndFindQueryModel query = null)
    {
        // Lists Cloud Director servers. This is the same pass-through as every other list action.
        var result = await _cloudDirectorManager.GetCloudDirectorsAsync(query: query.ToQuery());
        return Ok(result);
    }

    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("cloudDirectorServers/{cloudDirectorServerId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(CloudDirectorInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(null, null, Tags = new[] { "EvteTo Cloud Director Infrastructure" })]
    [ActionName("GetCloudDirector")]
    public async Task<IActionResult> GetCloudDirector(long cloudDirectorServerId)
    {
        // Filters on CloudDirectorServerId, which is the route value bound from
        // cloudDirectorServers/{id}.
        var cloudDirectors = await _cloudDirectorManager.GetCloudDirectorsAsync(query: new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(CloudDirectorInfo.CloudDirectorServerId),
                Value = cloudDirectorServerId,
                Collation = Collation.InvariantCultureIgnoreCase
            }
        });

        // As in the other lookups, a positive reported count selects the 200 path even when the
        // page's items are empty.
        if (cloudDirectors.TotalCount > 0)
        {
            return Ok(cloudDirectors.Items.SingleOrDefault());
        }

        // Thrown with CloudDirectorInfo as the type when the manager reports no matching server.
        throw new ObjectNotFoundException(typeof(CloudDirectorInfo), cloudDirectorServerId);
    }
}
