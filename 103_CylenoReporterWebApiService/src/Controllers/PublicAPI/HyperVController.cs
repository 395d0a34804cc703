using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;
using MelneRio.Enums;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI;

/// <summary>
/// The Microsoft Hyper-V infrastructure controller.
/// </summary>
[Route("hyperV")]
[PublicApi]
[Authorize]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class HyperVController : BaseController
{
    /// <summary>
    /// This holds the manager that every action calls through. The controller keeps no other state,
    /// so each request is fully described by its query or id.
    /// </summary>
    private readonly IHyperVManager m_HyperVManager;
    /// <summary>
    /// Initializes a new instance of the <see cref="HyperVController"/> class.
    /// </summary>
    /// <param name="hyperVManager">The Microsoft Hyper-V infrastructure manager.</param>
    public HyperVController(IHyperVManager hyperVManager)
    {
        // The manager is stored as given. Both the list actions and the single-item actions depend
        // on it.
        m_HyperVManager = hyperVManager;
    }

    #region Object relations methods

    /// <summary>
    /// Gets object relations.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>A collection of <see cref="HyperVObjectRelationsInfo"/> records.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("objectRelations")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVObjectRelationsInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetAllObjectRelations")]
    public async Task<IActionResult> GetAllObjectRelations([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetObjectRelationsAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets object relations.
    /// </summary>
    /// <param name="objectId">Id of the Microsoft Hyper-V object.</param>
    /// <returns>Object relations of the Microsoft Hyper-V object.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("objectRelations/{objectId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVObjectRelationsInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetObjectRelations")]
    public async Task<IActionResult> GetObjectRelations(long objectId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVObjectRelationsInfo.ObjectId),
                Value = objectId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetObjectRelationsAsync(query);

        // The filter matches on the property named by nameof(HyperVObjectRelationsInfo.ObjectId),
        // so renaming that property also changes the filter key the manager receives. TotalCount
        // reflects how many records matched the filter, not how many came back in Items, so this
        // check is what decides between returning a record and throwing.
        if (ret.TotalCount > 0)
        {
            // SingleOrDefault throws if Items holds more than one element and yields null if it
            // holds none. The query above is built with the arguments 0 and 1, so a single item is
            // the case this call expects.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is reached only when TotalCount is zero or less. The exception carries the info
        // type and the requested id, so the caller can tell which kind of object was missing.
        throw new ObjectNotFoundException(typeof(HyperVObjectRelationsInfo), objectId);
    }

    #endregion

    #region Virtual machines methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V virtual machines.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V virtual machines on the Microsoft Windows Server.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vms")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVVmInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVVms")]
    public async Task<IActionResult> GetHyperVVms([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetVmsAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V virtual machine.
    /// </summary>
    /// <param name="vmId">Id of the Microsoft Hyper-V virtual machine.</param>
    /// <returns>The Microsoft Hyper-V virtual machine.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vms/{vmId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVVmInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVVm")]
    public async Task<IActionResult> GetHyperVVm(long vmId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVVmInfo.VmId),
                Value = vmId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetVmsAsync(query);

        // The route constraint {vmId:long} means only numeric ids reach this action. The filter
        // compares VmId for equality. TotalCount counts all matches of that filter, independent of
        // the page size.
        if (ret.TotalCount > 0)
        {
            // SingleOrDefault gives null on an empty Items and throws on more than one element.
            // The query built with (0, 1) above is what keeps Items to the single record sought.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no virtual machine matched vmId. It is raised as an exception
        // instead of returned as a result, so the response is shaped wherever
        // ObjectNotFoundException is handled.
        throw new ObjectNotFoundException(typeof(HyperVVmInfo), vmId);
    }
    #endregion

    #region Clusters methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V Clusters.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V Clusters.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("hostClusters")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVClusterInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVClusters")]
    public async Task<IActionResult> GetHyperVClusters([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetClustersAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V Cluster.
    /// </summary>
    /// <param name="hostClusterId">Id of the Microsoft Hyper-V Cluster.</param>
    /// <returns>The Microsoft Hyper-V Cluster.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("hostClusters/{hostClusterId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVClusterInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVCluster")]
    public async Task<IActionResult> GetHyperVCluster(long hostClusterId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVClusterInfo.HostClusterId),
                Value = hostClusterId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetClustersAsync(query);

        // The filter key comes from nameof(HyperVClusterInfo.HostClusterId), and the manager must
        // recognise that property name. A positive TotalCount means at least one cluster matched.
        if (ret.TotalCount > 0)
        {
            // When exactly one cluster is in Items, that cluster is returned. More than one makes
            // SingleOrDefault throw.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is reached when no cluster matched hostClusterId. The id and info type go into the
        // exception.
        throw new ObjectNotFoundException(typeof(HyperVClusterInfo), hostClusterId);
    }

    #endregion

    #region Csv disks methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V Csv disks.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V Csv disks.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("csvDisks")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVCsvInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVCsvDisks")]
    public async Task<IActionResult> GetHyperVCsvDisks([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetCsvDisksAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V Csv disk.
    /// </summary>
    /// <param name="csvDiskId">Id of the Microsoft Hyper-V Csv disk.</param>
    /// <returns>The Microsoft Hyper-V Csv disk.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("csvDisks/{csvDiskId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVCsvInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVCsvDisk")]
    public async Task<IActionResult> GetHyperVCsvDisk(long csvDiskId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVCsvInfo.CsvDiskId),
                Value = csvDiskId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetCsvDisksAsync(query);

        // The filter is keyed on CsvDiskId through nameof, so it follows renames of that property.
        // Only the count of matches decides whether a record is returned.
        if (ret.TotalCount > 0)
        {
            // SingleOrDefault enforces at most one disk in the returned page.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no CSV disk matched csvDiskId.
        throw new ObjectNotFoundException(typeof(HyperVCsvInfo), csvDiskId);
    }

    #endregion

    #region Host groups methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V Host Groups.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V Host Groups.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("hostGroups")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVHostGroupInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVHostGroups")]
    public async Task<IActionResult> GetHyperVHostGroups([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetHostGroupsAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V Host Group.
    /// </summary>
    /// <param name="hostGroupId">Id of the Microsoft Hyper-V Host Group.</param>
    /// <returns>The Microsoft Hyper-V Host Group.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("hostGroups/{hostGroupId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVHostGroupInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVHostGroup")]
    public async Task<IActionResult> GetHyperVHostGroup(long hostGroupId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVHostGroupInfo.HostGroupId),
                Value = hostGroupId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetHostGroupsAsync(query);

        // The filter compares HostGroupId for equality with the route value. TotalCount above zero
        // selects the success branch.
        if (ret.TotalCount > 0)
        {
            // One host group in Items is returned as is. Two or more make SingleOrDefault throw.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no host group matched hostGroupId.
        throw new ObjectNotFoundException(typeof(HyperVHostGroupInfo), hostGroupId);
    }

    #endregion

    #region Hosts methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V Hosts.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V Hosts.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("hosts")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVHostInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVHosts")]
    public async Task<IActionResult> GetHyperVHosts([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetHostsAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V Host.
    /// </summary>
    /// <param name="hostId">Id of the Microsoft Hyper-V Host.</param>
    /// <returns>The Microsoft Hyper-V Host.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("hosts/{hostId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVHostInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVHost")]
    public async Task<IActionResult> GetHyperVHost(long hostId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVHostInfo.HostId),
                Value = hostId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetHostsAsync(query);

        // The filter is keyed on HostId. The check relies on TotalCount rather than on the length
        // of Items.
        if (ret.TotalCount > 0)
        {
            // SingleOrDefault returns the host when Items has exactly one element.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no host matched hostId.
        throw new ObjectNotFoundException(typeof(HyperVHostInfo), hostId);
    }

    #endregion

    #region Physical disks methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V Physical disks.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V Physical disks.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("physicalDisks")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVPhysicalDiskInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVPhysicalDisks")]
    public async Task<IActionResult> GetHyperVPhysicalDisks([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetPhysicalDisksAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V Physical disk.
    /// </summary>
    /// <param name="physicalDiskId">Id of the Microsoft Hyper-V Physical disk.</param>
    /// <returns>The Microsoft Hyper-V Physical disk.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("physicalDisks/{physicalDiskId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVPhysicalDiskInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVPhysicalDisk")]
    public async Task<IActionResult> GetHyperVPhysicalDisk(long physicalDiskId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVPhysicalDiskInfo.PhysicalDiskId),
                Value = physicalDiskId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetPhysicalDisksAsync(query);

        // The filter is keyed on PhysicalDiskId through nameof. A positive TotalCount means the
        // disk exists under this filter.
        if (ret.TotalCount > 0)
        {
            // At most one physical disk is expected in Items, and more than one makes
            // SingleOrDefault throw.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no physical disk matched physicalDiskId.
        throw new ObjectNotFoundException(typeof(HyperVPhysicalDiskInfo), physicalDiskId);
    }

    #endregion

    #region ScVmm servers methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V ScVmm servers.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V ScVmm servers.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("scVmmServers")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PortalReader, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVScVmmServerInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVScVmmServers")]
    public async Task<IActionResult> GetHyperVScVmmServers([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetScVmmServersAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V ScVmm server.
    /// </summary>
    /// <param name="scvmmServerId">Id of the Microsoft Hyper-V ScVmm server.</param>
    /// <returns>The Microsoft Hyper-V ScVmm server.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("scVmmServers/{scvmmServerId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PortalReader, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise, LicenseType.Enterprise_Plus)]
    [SwaggerResponse(200, "Success", typeof(HyperVScVmmServerInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVScVmmServer")]
    public async Task<IActionResult> GetHyperVScVmmServer(long scvmmServerId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVScVmmServerInfo.ScvmmServerId),
                Value = scvmmServerId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetScVmmServersAsync(query);

        // This lookup builds the same equality filter as the other single-item actions, keyed on
        // ScvmmServerId. This action and its list action both admit the PortalReader role. Only
        // this single-item action also accepts the Enterprise_Plus license besides Enterprise.
        if (ret.TotalCount > 0)
        {
            // A zero TotalCount never reaches here. Items is still passed through SingleOrDefault,
            // so more than one element raises an exception instead of returning an arbitrary one.
            return Ok(ret.Items.SingleOrDefault());
        }

        // The ScVmm server type and the requested scvmmServerId are passed so that the not-found
        // error names this resource.
        throw new ObjectNotFoundException(typeof(HyperVScVmmServerInfo), scvmmServerId);
    }

    #endregion

    #region File servers methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V file servers.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V file servers.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("fileServers")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVFileServerInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVFileServers")]
    public async Task<IActionResult> GetHyperVFileServers([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetFileServersAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V file server.
    /// </summary>
    /// <param name="fileServerId">Id of the Microsoft Hyper-V file server.</param>
    /// <returns>The Microsoft Hyper-V file server.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("fileServers/{fileServerId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVFileServerInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVFileServer")]
    public async Task<IActionResult> GetHyperVFileServer(long fileServerId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVFileServerInfo.FileServerId),
                Value = fileServerId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetFileServersAsync(query);

        // The filter compares FileServerId for equality. Only TotalCount is checked before reading
        // Items.
        if (ret.TotalCount > 0)
        {
            // The matching file server is returned, and SingleOrDefault throws if Items holds
            // several.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no file server matched fileServerId.
        throw new ObjectNotFoundException(typeof(HyperVFileServerInfo), fileServerId);
    }

    #endregion
    #region File shares methods

    /// <summary>
    /// Gets a collection of Microsoft Hyper-V file shares.
    /// </summary>
    /// <param name="query">The cursor for pagination query.</param>
    /// <returns>Microsoft Hyper-V file shares.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("fileShares")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<HyperVFileShareInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVFileShares")]
    public async Task<IActionResult> GetHyperVFileShares([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Execute
        var ret = await m_HyperVManager.GetFileSharesAsync(query.ToQuery());

        // Return
        return Ok(ret);
    }

    /// <summary>
    /// Gets a single Microsoft Hyper-V file share.
    /// </summary>
    /// <param name="fileShareId">Id of the Microsoft Hyper-V file share.</param>
    /// <returns>The Microsoft Hyper-V file share.</returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access Denied</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("fileShares/{fileShareId:long}")]
    [AllowRoles(AccessTokenRole.GlobalAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.PublicApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(HyperVFileShareInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Microsoft Hyper-V Infrastructure" })]
    [ActionName("GetHyperVFileShare")]
    public async Task<IActionResult> GetHyperVFileShare(long fileShareId)
    {
        // Prepare query
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Collation = Collation.OrdinalIgnoreCase,
                Operation = Operation.Equal,
                Property = nameof(HyperVFileShareInfo.FileShareId),
                Value = fileShareId
            }
        };

        // Execute
        var ret = await m_HyperVManager.GetFileSharesAsync(query);

        // The filter is keyed on FileShareId. TotalCount reflects all matches of the filter, not
        // the size of the returned page.
        if (ret.TotalCount > 0)
        {
            // The single matching file share is returned. An empty Items yields null, and more
            // than one element throws.
            return Ok(ret.Items.SingleOrDefault());
        }

        // This is thrown when no file share matched fileShareId. It carries the file share info
        // type and the id.
        throw new ObjectNotFoundException(typeof(HyperVFileShareInfo), fileShareId);
    }

    #endregion
}
