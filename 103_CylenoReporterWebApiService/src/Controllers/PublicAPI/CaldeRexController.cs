using JetBrains.Annotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Exceptions;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// All EvteTo objects are identified with an object ID. Object ID is a unique identifier that Cyleno ONE 
    /// assigns to each EvteTo object in the virtual environment when it collects data about this object for the 
    /// first time. Object ID is retrieved together with other object properties and kept within the Cyleno ONE 
    /// database. Internal cross-references between EvteTo objects are maintained through object IDs rather 
    /// than through object names. Renaming an object does not change its object ID. 
    /// </summary>
    [Authorize]
    [Route("caldeRex")]
    [Filters.PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class CaldeRexController : BaseController
    {
        /// <summary>
        /// Readonly and set only in the constructor, so every action in a request uses the same
        /// manager instance.
        /// </summary>
        private readonly ICaldeRexManager _caldeRexManager;

        /// <summary>
        /// The manager is the only dependency. Every action reads through it, and none touches
        /// storage directly.
        /// </summary>
        public CaldeRexController([NotNull] ICaldeRexManager icaldeRexManager)
        {
            _caldeRexManager = icaldeRexManager;
        }

        /// <summary>
        /// <p>
        /// Returns a collection of infrastructure object relations in your Cyleno ONE deployment.
        /// </p>
        /// <p>
        /// Relation describes a link between two infrastructure objects. For example, relation
        /// might presents a virtual machine that is hosted on a caldeRex host, or a download repository that
        /// is attached to a vCloud organization, etc.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/objectRelations
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/objectRelations
        ///     {
        ///         "items": [
        ///             {
        ///                 "objectId": 1,
        ///                 "objectName": "VM-01",
        ///                 "objectType": "VirtualMachine",
        ///                 "parentId": 2,
        ///                 "parentName": "DC",
        ///                 "parentType": "VirtualDatacenterAndVCloudOrganization",
        ///                 "virtualCenter": {
        ///                     "virtualCenterObjectId": 2,
        ///                     "virtualCenterObjectName": "vcenter.acme.test",
        ///                     "virtualCenterObjectType": "VCenter",
        ///                     "virtualCenterGroupName": "Microsoft Azure"
        ///                 }
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectRelations")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexObjectRelationsInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetObjectRelations")]
        public async Task<IActionResult> GetObjectRelations(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client's sort and filter conditions pass straight to the manager. The page it
            // returns is serialized as is, with items and totalCount.
            var relations = await _caldeRexManager.GetObjectRelationsAsync(query.ToQuery());
            return Ok(relations);
        }

        /// <summary>
        /// <p>
        /// Returns an infrastructure object relation in your Cyleno ONE deployment.
        /// </p>
        /// <p>
        /// Relation describes a link between two infrastructure objects. For example, relation
        /// might presents a virtual machine that is hosted on a caldeRex host, or a download repository that
        /// is attached to a vCloud organization, etc.
        /// </p>
        /// </summary>
        /// <param name="objectId">Object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/objectRelations/{objectId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectRelations/{objectId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexObjectRelationsInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetObjectRelation")]
        public async Task<IActionResult> GetObjectRelation(long objectId)
        {
            // The lookup builds its own query instead of taking one from the client, so the only
            // condition is equality on ObjectId. The property name comes from nameof, so renaming
            // CaldeRexObjectRelationsInfo.ObjectId keeps the filter pointing at the same property.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexObjectRelationsInfo.ObjectId),
                    Value = objectId
                }
            };

            var relations = await _caldeRexManager.GetObjectRelationsAsync(query);
            // TotalCount, not Items, decides between the found and not-found paths.
            if (relations.TotalCount > 0)
            {
                // A positive TotalCount means the filter matched at least one relation.
                // SingleOrDefault throws InvalidOperationException if Items holds more than one
                // element, and gives null if Items is empty.
                return Ok(relations.Items.SingleOrDefault());
            }

            // Not-found is signalled by throwing rather than by returning a result. Whatever turns
            // exceptions into responses decides the status code the client sees.
            throw new ObjectNotFoundException(typeof(CaldeRexObjectRelationsInfo), objectId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of vCenter Servers that are added to monitoring.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/vCenterServers
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/vCenterServers
        ///     {
        ///         "items": [
        ///             {
        ///                 "vCenterServerId": 1,
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "isConnected": true,
        ///                 "version": {
        ///                     "major": 8,
        ///                     "minor": 0,
        ///                     "update": 0,
        ///                     "patch": 0,
        ///                     "extra": null,
        ///                     "build": 46457,
        ///                     "major64": 1792,
        ///                     "minor64": 0,
        ///                     "update64": 100663296,
        ///                     "patch64": 0,
        ///                     "extra64": 0
        ///                 },
        ///                 "hostsCount": 2,
        ///                 "vmsCount": 2,
        ///                 "linkedVCenterServersCount": 0
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vCenterServers")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<VCenterServerInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexVirtualCenters")]
        public async Task<IActionResult> GetCaldeRexVirtualCenters(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client's sort and filter conditions pass unchanged to the manager. The
            // controller adds no conditions of its own.
            var virtualCenters = await _caldeRexManager.GetVirtualCentersAsync(query.ToQuery());
            return Ok(virtualCenters);
        }

        /// <summary>
        /// <p>
        /// Returns a vCenter Server that is added to monitoring.
        /// </p>
        /// </summary>
        /// <param name="vCenterServerId">EvteTo vCenter Server object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/vCenterServers/{vCenterServerId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vCenterServers/{vCenterServerId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(VCenterServerInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexVirtualCenter")]
        public async Task<IActionResult> GetCaldeRexVirtualCenter(
            long vCenterServerId)
        {
            // The equality filter is on VCenterServerId, named through nameof so a rename of that
            // property stays in step with the filter.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(VCenterServerInfo.VCenterServerId),
                    Value = vCenterServerId
                }
            };

            var virtualCenters = await _caldeRexManager.GetVirtualCentersAsync(query);
            if (virtualCenters.TotalCount > 0)
            {
                // SingleOrDefault throws if more than one server comes back in Items, and gives
                // null if Items is empty even though TotalCount is positive.
                return Ok(virtualCenters.Items.SingleOrDefault());
            }

            // Carries the requested ID and the VCenterServerInfo type, so the not-found outcome
            // names what was looked for.
            throw new ObjectNotFoundException(typeof(VCenterServerInfo), vCenterServerId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of virtual machines in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/vms
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/vms
        ///     {
        ///         "items": [
        ///             {
        ///                 "vmId": 1,
        ///                 "vmName": "VM-01",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "resourcePoolName": "VMs",
        ///                 "hostClusterName": "Cluster",
        ///                 "datastoreClusterName": null,
        ///                 "hostName": "esxi.acme.test",
        ///                 "storageStatus": null,
        ///                 "vmGuestHardwareVersion": "Version 11",
        ///                 "isTemplate": false,
        ///                 "storage": {
        ///                     "committed": 4348718141,
        ///                     "committedPercentage": 34.65,
        ///                     "committedTrend": -5454,
        ///                     "committedTrendPercentage": 98.24,
        ///                     "uncommitted": 2147483648,
        ///                     "uncommittedPercentage": 5,
        ///                     "uncommittedTrend": 1234,
        ///                     "uncommittedTrendPercentage": 75
        ///                 },
        ///                 "osName": "microsoftWindows10_64Guest",
        ///                 "cpu": {
        ///                     "usagePercentage": 10,
        ///                     "usageSpeed": 10000,
        ///                     "usageTime": 1000
        ///                 },
        ///                 "memory": {
        ///                     "usage": 10.1
        ///                 },
        ///                 "timeline": {
        ///                     "datedVirtualMachinesCount": 1,
        ///                     "datelessVirtualMachinesCount": 0
        ///                 }
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vms")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexVmInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexVms")]
        public async Task<IActionResult> GetCaldeRexVms(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The list endpoint forwards the client query without adding any condition.
            var virtualMachines = await _caldeRexManager.GetVmsAsync(query.ToQuery());
            return Ok(virtualMachines);
        }

        /// <summary>
        /// <p>
        /// Returns a virtual machine in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="vmId">Virtual machine object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/vms/{vmId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vms/{vmId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexVmInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexVm")]
        public async Task<IActionResult> GetCaldeRexVm(
            long vmId)
        {
            // The equality filter is on VmId, taken through nameof so the filter follows a rename
            // of the property.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexVmInfo.VmId),
                    Value = vmId
                }
            };

            var virtualMachines = await _caldeRexManager.GetVmsAsync(query);
            if (virtualMachines.TotalCount > 0)
            {
                // SingleOrDefault throws if Items holds more than one VM, and gives null if it is
                // empty.
                return Ok(virtualMachines.Items.SingleOrDefault());
            }

            // Reached only when TotalCount is zero or less.
            throw new ObjectNotFoundException(typeof(CaldeRexVmInfo), vmId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of host clusters in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hostClusters
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/hostClusters
        ///     {
        ///         "items": [
        ///             {
        ///                 "hostClusterId": 1,
        ///                 "hostClusterName": "Cluster",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "configuration": {
        ///                     "isDrsEnabled": true,
        ///                     "isHaEnabled": true,
        ///                     "hostsCount": 1,
        ///                     "vmsCount": 2
        ///                 },
        ///                 "performance": {
        ///                     "memory": {
        ///                         "usage": 22.133333333333333,
        ///                         "limit": 1024
        ///                     },
        ///                     "cpu": {
        ///                         "usagePercentage": 4.31,
        ///                         "usageSpeed": 161.625,
        ///                         "usageTime": 1616250
        ///                     }
        ///                 }
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hostClusters")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexHostClusterInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHostClusters")]
        public async Task<IActionResult> GetCaldeRexHostClusters(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var hostClusters = await _caldeRexManager.GetHostClustersAsync(query.ToQuery());
            return Ok(hostClusters);
        }

        /// <summary>
        /// <p>
        /// Returns a host cluster in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="hostClusterId">Host cluster object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hostClusters/{hostClusterId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hostClusters/{hostClusterId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexHostClusterInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHostCluster")]
        public async Task<IActionResult> GetCaldeRexHostCluster(
            long hostClusterId)
        {
            // Matches on HostClusterId. The name comes from nameof, so it stays aligned with
            // CaldeRexHostClusterInfo.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexHostClusterInfo.HostClusterId),
                    Value = hostClusterId
                }
            };

            var hostClusters = await _caldeRexManager.GetHostClustersAsync(query);
            if (hostClusters.TotalCount > 0)
            {
                // SingleOrDefault throws on more than one item and gives null on none.
                return Ok(hostClusters.Items.SingleOrDefault());
            }

            // Not-found is an exception carrying the requested ID, not a returned result.
            throw new ObjectNotFoundException(typeof(CaldeRexHostClusterInfo), hostClusterId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of datastores in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/datastores
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/datastores
        ///     {
        ///         "items": [
        ///             {
        ///                 "datastoreId": 1,
        ///                 "datastoreName": "datastore",
        ///                 "capacity": 10737418240,
        ///                 "type": "VMFS 6",
        ///                 "datastoreClusterName": null,
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "freeSpace": 4037126042,
        ///                 "maintenanceModeStatus": "normal",
        ///                 "isConnected": true,
        ///                 "storage": {
        ///                     "unshared": null,
        ///                     "committed": 4426236536
        ///                 },
        ///                 "shared": false,
        ///                 "operationsPerSecond": 202,
        ///                 "latency": 1200,
        ///                 "iops": 201
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("datastores")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexDatastoreInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexDatastores")]
        public async Task<IActionResult> GetCaldeRexDatastores(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var datastores = await _caldeRexManager.GetDatastoresAsync(query.ToQuery());
            return Ok(datastores);
        }

        /// <summary>
        /// <p>
        /// Returns a datastore in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="datastoreId">Datastore object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/datastores/{datastoreId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("datastores/{datastoreId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexDatastoreInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexDatastore")]
        public async Task<IActionResult> GetCaldeRexDatastore(
            long datastoreId)
        {
            // Matches on DatastoreId through nameof, so a rename of the property carries over to
            // the filter.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexDatastoreInfo.DatastoreId),
                    Value = datastoreId
                }
            };

            var datastores = await _caldeRexManager.GetDatastoresAsync(query);
            if (datastores.TotalCount > 0)
            {
                // SingleOrDefault throws if Items holds more than one datastore.
                return Ok(datastores.Items.SingleOrDefault());
            }

            // Reached only when no datastore matched the ID.
            throw new ObjectNotFoundException(typeof(CaldeRexDatastoreInfo), datastoreId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of hosts in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hosts
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/hosts
        ///     {
        ///         "items": [
        ///             {
        ///                 "hostId": 1,
        ///                 "hostName": "esxi.acme.test",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "hostClusterName": "Cluster",
        ///                 "connectionState": "connected",
        ///                 "powerState": "poweredOn",
        ///                 "productName": "EvteTo ESX",
        ///                 "productVersion": "6.5.0",
        ///                 "productBuild": 7388607,
        ///                 "vmsCount": 2,
        ///                 "datastoresCount": 1,
        ///                 "lastRebootTime": "2023-09-08T10:30:48.4462257Z",
        ///                 "maintenanceMode": false,
        ///                 "standalone": false,
        ///                 "cpu": {
        ///                     "coreCount": 8,
        ///                     "usageMhz": 161,
        ///                     "totalMhz": 16000,
        ///                     "generalSensors": null,
        ///                     "sensors": []
        ///                 },
        ///                 "memory": {
        ///                     "size": 17179361024,
        ///                     "usage": 23875584,
        ///                     "sensors": []
        ///                 },
        ///                 "storage": {
        ///                     "size": 0,
        ///                     "sensors": null
        ///                 }
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hosts")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexHostInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHosts")]
        public async Task<IActionResult> GetCaldeRexHosts(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var hosts = await _caldeRexManager.GetHostsAsync(query.ToQuery());
            return Ok(hosts);
        }

        /// <summary>
        /// <p>
        /// Returns a host in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="hostId">Host object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hosts/{hostId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hosts/{hostId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexHostInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHost")]
        public async Task<IActionResult> GetCaldeRexHost(
            long hostId)
        {
            // Matches on HostId through nameof. The :long route constraint means the literal
            // "hosts/sensors" never binds to this action, because "sensors" is not a long.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexHostInfo.HostId),
                    Value = hostId
                }
            };

            var hosts = await _caldeRexManager.GetHostsAsync(query);
            if (hosts.TotalCount > 0)
            {
                // SingleOrDefault throws on more than one host and gives null on none.
                return Ok(hosts.Items.SingleOrDefault());
            }

            // Reached only when no host matched the ID.
            throw new ObjectNotFoundException(typeof(CaldeRexHostInfo), hostId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of all sensors associated with hosts
        /// in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hosts/sensors
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/hosts/sensors
        ///     {
        ///         "items": [
        ///             {
        ///                 "hostSensorInfoId": "esxi.acme.test: 1 - System software development client / 5.2 - SCSI sense code 0x0D / HostSensor",
        ///                 "hostSensorName": "5.2 - SCSI sense code 0x0D",
        ///                 "hostSensorDescription": "SIGPIPE error; no VP5.2. This is not hardware failure per se, but an indication that drivers are functioning properly.",
        ///                 "hostSensorType": "storage.hardware",
        ///                 "sensorLevel": "Yellow",
        ///                 "hostSensorUnits": "",
        ///                 "hostId": "1",
        ///                 "hostName": "esxi.acme.test",
        ///                 "hostSensorCreatedDate": null,
        ///                 "meteredValue": 11.32
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hosts/sensors")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexHostSensorInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetAllCaldeRexHostSensors")]
        public async Task<IActionResult> GetAllCaldeRexHostSensors(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // Returns sensors across all hosts. Any narrowing to one host has to come from the
            // client's filter.
            var hostSensors = await _caldeRexManager.GetAllHostSensorsAsync(query.ToQuery());
            return Ok(hostSensors);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of sensors associated with a host
        /// in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="hostId">Host object ID</param>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hosts/{hostId}/sensors
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/hosts/{hostId}/sensors
        ///     {
        ///         "items": [
        ///             {
        ///                 "hostSensorInfoId": "esxi.acme.test: 1 - System software development client / 5.2 - SCSI sense code 0x0D / HostSensor",
        ///                 "hostSensorName": "5.2 - SCSI sense code 0x0D",
        ///                 "hostSensorDescription": "SIGPIPE error; no VP5.2. This is not hardware failure per se, but an indication that drivers are functioning properly.",
        ///                 "hostSensorType": "storage.hardware",
        ///                 "sensorLevel": "Yellow",
        ///                 "hostSensorUnits": "",
        ///                 "hostId": "1",
        ///                 "hostName": "esxi.acme.test",
        ///                 "hostSensorCreatedDate": null,
        ///                 "meteredValue": 11.32
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hosts/{hostId:long}/sensors")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexHostSensorInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHostSensors")]
        public async Task<IActionResult> GetCaldeRexHostSensors(
            long hostId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The host ID goes to the manager as its own argument, apart from the client's sort
            // and filter conditions. An unknown host ID is not checked here, so no not-found
            // exception is thrown by this action.
            var hostSensors = await _caldeRexManager.GetHostSensorsByHostAsync(hostId, query.ToQuery());
            return Ok(hostSensors);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of resource pools in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/resourcePools
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/resourcePools
        ///     {
        ///         "items": [
        ///             {
        ///                 "resourcePoolId": 1,
        ///                 "resourcePoolName": "caldeRex.Server",
        ///                 "hostClusterName": "My cluster",
        ///                 "parentResourcePoolName": "caldeRex.Server.com",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "resourcePoolsCount": "4",
        ///                 "vmsCount": "22",
        ///                 "performance": {
        ///                     "cpu": {
        ///                         "usageSpeed": 10,
        ///                         "limit": 200,
        ///                         "reservation": 200,
        ///                         "shares": 4000
        ///                     },
        ///                     "memory": {
        ///                         "usage": 5000,
        ///                         "limit": 15000,
        ///                         "reservation": 5500,
        ///                         "sharesLevel": "high"
        ///                     }
        ///                 }
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("resourcePools")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexResourcePoolInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexResourcePools")]
        public async Task<IActionResult> GetCaldeRexResourcePools(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var resourcePools = await _caldeRexManager.GetResourcePoolsAsync(query.ToQuery());
            return Ok(resourcePools);
        }

        /// <summary>
        /// <p>
        /// Returns a resource pool in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="resourcePoolId">Resource pool object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/resourcePools/{resourcePoolId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("resourcePools/{resourcePoolId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexResourcePoolInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexResourcePool")]
        public async Task<IActionResult> GetCaldeRexResourcePool(
            long resourcePoolId)
        {
            // Matches on ResourcePoolId through nameof, so a rename of the property carries over
            // to the filter.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexResourcePoolInfo.ResourcePoolId),
                    Value = resourcePoolId
                }
            };

            var resourcePools = await _caldeRexManager.GetResourcePoolsAsync(query);
            if (resourcePools.TotalCount > 0)
            {
                // SingleOrDefault throws if Items holds more than one resource pool.
                return Ok(resourcePools.Items.SingleOrDefault());
            }

            // Reached only when no resource pool matched the ID.
            throw new ObjectNotFoundException(typeof(CaldeRexResourcePoolInfo), resourcePoolId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of datastore clusters in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/datastoreClusters
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/datastoreClusters
        ///     {
        ///         "items": [
        ///             {
        ///                 "datastoreClusterId": 1,
        ///                 "datastoreClusterName": "Datastore Cluster",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "performance": {
        ///                     "storage": {
        ///                         "committed": 2506654755
        ///                     }
        ///                 },
        ///                 "configuration": {
        ///                     "isStorageDrsEnabled": true,
        ///                     "datastoresCount": 1,
        ///                     "freeSpace": 5231419034,
        ///                     "storageCapacity": 10737418240
        ///                 }
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("datastoreClusters")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexDatastoreClusterInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexDatastoreClusters")]
        public async Task<IActionResult> GetCaldeRexDatastoreClusters(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var datastoreClusters = await _caldeRexManager.GetDatastoreClustersAsync(query.ToQuery());
            return Ok(datastoreClusters);
        }

        /// <summary>
        /// <p>
        /// Returns a datastore cluster in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="datastoreClusterId">Datastore cluster object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/datastoreClusters/{datastoreClusterId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("datastoreClusters/{datastoreClusterId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexDatastoreClusterInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexDatastoreCluster")]
        public async Task<IActionResult> GetCaldeRexDatastoreCluster(
            long datastoreClusterId)
        {
            // Matches on DatastoreClusterId through nameof, so a rename of the property carries
            // over to the filter.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexDatastoreClusterInfo.DatastoreClusterId),
                    Value = datastoreClusterId
                }
            };

            var datastoreClusters = await _caldeRexManager.GetDatastoreClustersAsync(query);
            if (datastoreClusters.TotalCount > 0)
            {
                // SingleOrDefault throws on more than one item and gives null on none.
                return Ok(datastoreClusters.Items.SingleOrDefault());
            }

            // Reached only when no datastore cluster matched the ID.
            throw new ObjectNotFoundException(typeof(CaldeRexDatastoreClusterInfo), datastoreClusterId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of vApps in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/vApps
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/vApps
        ///     {
        ///         "items": [
        ///             {
        ///                 "vAppId": 1,
        ///                 "vAppName": "vApp",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "vmsCount": 12,
        ///                 "status": "started"
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vApps")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexVAppInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexVApps")]
        public async Task<IActionResult> GetCaldeRexVApps(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var vApps = await _caldeRexManager.GetVAppsAsync(query.ToQuery());
            return Ok(vApps);
        }

        /// <summary>
        /// <p>
        /// Returns a vApp in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="vAppId">vApp object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/vApps/{vAppId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vApps/{vAppId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexVAppInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexVApp")]
        public async Task<IActionResult> GetCaldeRexVApp(
            long vAppId)
        {
            // Matches on VAppId through nameof, so a rename of the property carries over to the
            // filter.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexVAppInfo.VAppId),
                    Value = vAppId
                }
            };

            var vApps = await _caldeRexManager.GetVAppsAsync(query);
            if (vApps.TotalCount > 0)
            {
                // SingleOrDefault throws if Items holds more than one vApp.
                return Ok(vApps.Items.SingleOrDefault());
            }

            // Reached only when no vApp matched the ID.
            throw new ObjectNotFoundException(typeof(CaldeRexVAppInfo), vAppId);
        }

        /// <summary>
        /// <p>
        /// Returns a collection of host and cluster folders in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="query">Sort and filter conditions</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hostAndClusterFolders
        /// `
        ///
        /// #### Sample response
        /// `
        ///     GET api/public/caldeRex/hostAndClusterFolders
        ///     {
        ///         "items": [
        ///             {
        ///                 "folderId": 1,
        ///                 "folderName": "HostAndClusterFolder",
        ///                 "vCenterServerName": "vcenter.acme.test",
        ///                 "parentFolderName": "Datacenter",
        ///                 "hostClustersCount": 2,
        ///                 "hostsCount": 2,
        ///                 "folderCount": 2,
        ///                 "vmsCount": 2
        ///             }
        ///         ],
        ///         "totalCount": 1
        ///     }
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hostAndClusterFolders")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<CaldeRexHostAndClusterFolderInfo>))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHostAndClusterFolders")]
        public async Task<IActionResult> GetCaldeRexHostAndClusterFolders(
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The client query is forwarded unchanged to the manager.
            var hostsAndClusterFolders = await _caldeRexManager.GetHostAndClusterFoldersAsync(query.ToQuery());
            return Ok(hostsAndClusterFolders);
        }

        /// <summary>
        /// <p>
        /// Returns a host and cluster folder in your virtual infrastructure.
        /// </p>
        /// </summary>
        /// <param name="folderId">Host and cluster folder object ID</param>
        /// <remarks>
        /// #### Sample request
        /// `
        ///     GET api/public/caldeRex/hostAndClusterFolders/{folderId}
        /// `
        ///
        /// #### Logged
        /// Minimum date/time filter is not required for the endpoint call.
        /// </remarks>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("hostAndClusterFolders/{folderId:long}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.UserRole,
            AccessTokenRole.Operator,
            AccessTokenRole.DataAnalyst)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(CaldeRexHostAndClusterFolderInfo))]
        [SwaggerResponse(403, null, null)]
        [SwaggerOperation(null, null, Tags = new[] { "EvteTo caldeRex Infrastructure" })]
        [ActionName("GetCaldeRexHostAndClusterFolder")]
        public async Task<IActionResult> GetCaldeRexHostAndClusterFolder(
            long folderId)
        {
            // Matches on FolderId of CaldeRexHostAndClusterFolderInfo through nameof, so a rename
            // of the property carries over to the filter.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.OrdinalIgnoreCase,
                    Operation = Operation.Equals,
                    Property = nameof(CaldeRexHostAndClusterFolderInfo.FolderId),
                    Value = folderId
                }
            };

            var hostAndClusterFolders = await _caldeRexManager.GetHostAndClusterFoldersAsync(query);
            if (hostAndClusterFolders.TotalCount > 0)
            {
                // SingleOrDefault throws on more than one folder and gives null on none.
                return Ok(hostAndClusterFolders.Items.SingleOrDefault());
            }

            // Reached only when no folder matched the ID.
            throw new ObjectNotFoundException(typeof(CaldeRexHostAndClusterFolderInfo), folderId);
        }
    }
}
