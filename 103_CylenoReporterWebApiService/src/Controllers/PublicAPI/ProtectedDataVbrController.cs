/*
 * Serves read-only HTTP GET endpoints under the protectedData route. They return protected virtual
 * machines, computers, file shares, object storages and applications, with their backups and
 * restore points. Each action either converts the bound query model with ToQuery or builds a
 * one-item filter query for a lookup by UID, passes it to one of four injected managers, and
 * returns the result with Ok. Actions come in two sets with matching action names: one mapped to
 * the deprecated version 2.1, and one mapped to 2.2 and 2.3 that returns the "2" info types and
 * adds unstructuredData paths. The four manager fields are the controller's only state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Exposes API for Cyleno Backup &amp; Replication protected data 
    /// </summary>
    [Authorize]
    [Route("protectedData")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ProtectedDataVbrController : BaseController
    {
        /// <summary>
        /// Virtual machine manager used by the VM list, lookup, backup and restore-point actions of
        /// both version sets; readonly, so it is set only in the constructor.
        /// </summary>
        private readonly IProtectedDataVmsManager _protectedDataVmsManager;
        /// <summary>
        /// Computer manager; the per-UID computer lookups in both sets also go through its list
        /// methods with a hand-built filter rather than a single-item call.
        /// </summary>
        private readonly IProtectedDataComputersManager _protectedDataComputersManager;
        /// <summary>
        /// Manager for both file shares and object storages; its object storage methods are reached
        /// only from actions mapped to 2.2 and 2.3, while file share methods come in a plain and a
        /// "2" variant matching the version set.
        /// </summary>
        private readonly IProtectedDataUnstructuredDataManager _protectedDataUnstructuredDataManager;
        /// <summary>
        /// Application manager; besides listing applications and database backups, its list methods
        /// GetAllApplicationsAsync and GetAllApplicationsAsync2 also serve the lookups by
        /// application UID.
        /// </summary>
        private readonly IProtectedDataApplicationsManager _protectedDataApplicationsManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtectedDataVbrController"/> class.
        /// </summary>
        /// <param name="protectedDataVmsManager">The protected data virtual machines manager.</param>
        /// <param name="protectedDataComputersManager">The protected data computers manager.</param>
        /// <param name="protectedDataUnstructuredDataManager">The protected data unstructured data manager.</param>
        /// <param name="protectedDataApplicationsManager">The protected data applications manager.</param>
        public ProtectedDataVbrController(
            IProtectedDataVmsManager protectedDataVmsManager,
            IProtectedDataComputersManager protectedDataComputersManager,
            IProtectedDataUnstructuredDataManager protectedDataUnstructuredDataManager,
            IProtectedDataApplicationsManager protectedDataApplicationsManager)
        {
            // The managers arrive through constructor injection when the framework activates the
            // controller; no null checks are made, so each value is stored exactly as the
            // container supplies it.
            _protectedDataVmsManager = protectedDataVmsManager;
            // The assignments are independent of one another, so their order carries no meaning;
            // the actions only read these fields afterwards.
            _protectedDataComputersManager = protectedDataComputersManager;
            _protectedDataUnstructuredDataManager = protectedDataUnstructuredDataManager;
            // After construction the four fields are all the state the controller holds, so
            // actions share nothing else and a request's work depends only on its route, query and
            // the managers.
            _protectedDataApplicationsManager = protectedDataApplicationsManager;
        }

        /// <summary>
        /// Get protected virtual machines data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("virtualMachines")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachines")]
        public async Task<IActionResult> GetVirtualMachines([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Version 2.1 VM list at protectedData/virtualMachines. The query parameter is
            // declared nullable with a default of null, and ToQuery, an extension method, is
            // called on it to produce the SortAndFindQuery the manager takes; paging, sorting and
            // filtering options travel inside that object.
            var data = await _protectedDataVmsManager.GetVirtualMachinesAsync(query.ToQuery());

            // Ok wraps the manager result with status 200 and the declared JSON format; per the
            // Swagger attribute it is a Page of ProtectedVmInfo, so the page wrapper with its
            // items and total count is returned as is, not unwrapped.
            return Ok(data);
        }

        /// <summary>
        /// Get a protected virtual machine by its UID in vbr.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("virtualMachines/{vmUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedVmInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachine")]
        public async Task<IActionResult> GetVirtualMachine([FromRoute] Guid vmUidInVbr)
        {
            // Builds the lookup query itself instead of taking one from the caller: constructor
            // arguments 0 and 1 plus a single predicate comparing the VmUidInVbr property with the
            // route GUID using the Contains operation and ordinal collation. The property is named
            // by a string literal, so it has to keep matching the name the filter engine resolves.
            // A path segment that is not a GUID, such as "backups", fails the :guid constraint and
            // never reaches this action.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "VmUidInVbr",
                    Value = vmUidInVbr,
                    Collation = Collation.Ordinal
                }
            };
            
            // Calls the same manager method as the list action, so the lookup sees the same data
            // and filter handling; only the query differs, and no caller query-string options can
            // reach it because the action has no query parameter.
            var data = await _protectedDataVmsManager.GetVirtualMachinesAsync(query);
            // The decision uses TotalCount, the number of entries that matched the filter, rather
            // than the page items; when nothing matched it is 0 and control falls through to the
            // exception.
            if (data.TotalCount > 0)
            {
                // SingleOrDefault returns the single page item, returns null if the page holds
                // none, and throws InvalidOperationException if it holds two or more; when it
                // succeeds the body is one ProtectedVmInfo, not a page.
                return Ok(data.Items.SingleOrDefault());
            }
            
            // Reached only when TotalCount is 0; the exception carries the info type and the
            // requested GUID, and this action produces no response of its own for the missing
            // case.
            throw new ObjectNotFoundException(objectType: typeof(ProtectedVmInfo), objectId: vmUidInVbr);
        }

        /// <summary>
        /// Get all virtual machine backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("virtualMachines/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllVirtualMachineBackups")]
        public async Task<IActionResult> GetAllVirtualMachineBackups([FromQuery] SortAndFindQueryModel? query = null)
        {
            // The literal route virtualMachines/backups stays apart from
            // virtualMachines/{vmUidInVbr:guid} because "backups" cannot parse as a GUID; the
            // converted query goes unchanged to GetAllVirtualMachineBackupsAsync, which covers
            // every VM at once.
            var data = await _protectedDataVmsManager.GetAllVirtualMachineBackupsAsync(query.ToQuery());

            // The result is declared as a Page of ProtectedVmBackupInfo and is passed to Ok
            // without inspection.
            return Ok(data);
        }

        /// <summary>
        /// Get virtual machine backups.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("virtualMachines/{vmUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachineBackups")]
        public async Task<IActionResult> GetVirtualMachineBackups([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // The VM UID from the route is passed as its own argument next to the converted query,
            // rather than folded into the query's filter as the lookup actions do; the caller's
            // own filter is carried separately inside the query.
            var data = await _protectedDataVmsManager.GetVirtualMachineBackupsAsync(vmUidInVbr, query.ToQuery());

            // No check is made for an unknown UID; whatever page the manager returns, including an
            // empty one, is sent with status 200.
            return Ok(data);
        }

        /// <summary>
        /// Get physical restore chain.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("virtualMachines/{vmUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmBackupRestorePointInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachineBackupRestorePoints")]
        public async Task<IActionResult> GetVirtualMachineBackupRestorePoints([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backup restore points for one VM in version 2.1, at
            // virtualMachines/{vmUidInVbr}/backupRestorePoints; same shape as the backups action,
            // a route UID plus the converted query, but a separate manager method.
            var data = await _protectedDataVmsManager.GetVirtualMachineBackupRestorePointsAsync(vmUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get replica restore chain.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("virtualMachines/{vmUidInVbr:guid}/replicaRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmReplicaRestorePointInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachineReplicaRestorePoints")]
        public async Task<IActionResult> GetVirtualMachineReplicaRestorePoints([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Replica restore points for one VM; this route differs from the backup restore-point
            // route only in its last segment, replicaRestorePoints, and in the manager method
            // called, which returns a Page of ProtectedVmReplicaRestorePointInfo.
            var data = await _protectedDataVmsManager.GetVirtualMachineReplicaRestorePointsAsync(vmUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computers data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("computers")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputers")]
        public async Task<IActionResult> GetProtectedComputers([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Version 2.1 computer list at protectedData/computers, served by
            // GetProtectedComputersAsync, the same method the computer lookup below calls with its
            // own filter.
            var data = await _protectedDataComputersManager.GetProtectedComputersAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computer data by its UID in vbr.
        /// </summary>
        /// <param name="computerUidInVbr">The UID in VBR of the computer.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("computers/{computerUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedComputerInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputer")]
        public async Task<IActionResult> GetProtectedComputer([FromRoute] Guid computerUidInVbr)
        {
            // Same one-item lookup pattern as for VMs, with the predicate on the ComputerUidInVbr
            // property. Example: GET protectedData/computers/{guid} under version 2.1 puts the
            // route GUID in Value, queries the computer list, and answers with the single match or
            // the not-found exception.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "ComputerUidInVbr",
                    Value = computerUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // The hand-built query is passed instead of a converted caller query, so paging and
            // sorting here come only from the values set above.
            var data = await _protectedDataComputersManager.GetProtectedComputersAsync(query);
            // TotalCount greater than zero means at least one computer matched the filter, even if
            // the returned page were empty.
            if (data.TotalCount > 0)
            {
                // Returns one ProtectedComputerInfo; more than one item on the page makes
                // SingleOrDefault throw InvalidOperationException instead.
                return Ok(data.Items.SingleOrDefault());
            }

            // The positional arguments follow the same order, type then id, as the named
            // objectType and objectId used by the VM and application lookups.
            throw new ObjectNotFoundException(typeof(ProtectedComputerInfo), computerUidInVbr);
        }

        /// <summary>
        /// Get all protected computer backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("computers/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllProtectedComputerBackups")]
        public async Task<IActionResult> GetAllProtectedComputerBackups([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Version 2.1 backups of all computers at computers/backups; the literal segment
            // cannot satisfy the :guid constraint, so it never collides with the per-computer
            // routes.
            var data = await _protectedDataComputersManager.GetAllProtectedComputerBackupsAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computer backups.
        /// </summary>
        /// <param name="computerUidInVbr">The UID in VBR of the computer.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("computers/{computerUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputerBackups")]
        public async Task<IActionResult> GetProtectedComputerBackups([FromRoute] Guid computerUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of one computer: the route GUID and the converted query go to
            // GetProtectedComputerBackupsAsync, and an unknown GUID is not checked here.
            var data = await _protectedDataComputersManager.GetProtectedComputerBackupsAsync(computerUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computer backup chain.
        /// </summary>
        /// <param name="computerUidInVbr">The UID in VBR of the computer.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("computers/{computerUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerBackupRestorePointInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputerBackupRestorePoints")]
        public async Task<IActionResult> GetProtectedComputerBackupRestorePoints([FromRoute] Guid computerUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backup restore points of one computer, called the backup chain in the summary; the
            // manager receives the UID and query and its page is returned as is.
            var data = await _protectedDataComputersManager.GetProtectedComputerBackupRestorePointsAsync(computerUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file shares data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileShares")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShares")]
        public async Task<IActionResult> GetProtectedFileShares([FromQuery] SortAndFindQueryModel? query = null)
        {
            // In version 2.1 file shares sit directly at protectedData/fileShares; the 2.2 and 2.3
            // set serves them at unstructuredData/fileShares instead, and neither set maps the
            // other's path, so the path and version must agree.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileSharesAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file share data by its UID in vbr.
        /// </summary>
        /// <param name="fileShareUidInVbr">The UID in VBR of the file share.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileShares/{fileShareUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedFileShareInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShare")]
        public async Task<IActionResult> GetProtectedFileShare([FromRoute] Guid fileShareUidInVbr)
        {
            // Lookup query for one file share, filtering FileShareUidInVbr against the route GUID
            // with Contains and ordinal collation, built the same way as the VM and computer
            // lookups.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "FileShareUidInVbr",
                    Value = fileShareUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // Goes through the file share list method of the unstructured data manager, not a
            // single-item method.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileSharesAsync(query);
            // A TotalCount of 0 means no file share matched the filter, and control moves on to
            // the exception.
            if (data.TotalCount > 0)
            {
                // The body is a single ProtectedFileShareInfo taken from the one-item page, or
                // null if the page came back empty.
                return Ok(data.Items.SingleOrDefault());
            }

            // Reports the missing file share with its info type and the GUID from the route.
            throw new ObjectNotFoundException(typeof(ProtectedFileShareInfo), fileShareUidInVbr);
        }

        /// <summary>
        /// Get all protected file share backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileShares/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllProtectedFileShareBackups")]
        public async Task<IActionResult> GetAllProtectedFileShareBackups([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Version 2.1 backups of all file shares; the converted query is the only input.
            var data = await _protectedDataUnstructuredDataManager.GetAllProtectedFileShareBackupsAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file share backups.
        /// </summary>
        /// <param name="fileShareUidInVbr">The UID in VBR of the file share.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileShares/{fileShareUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShareBackups")]
        public async Task<IActionResult> GetProtectedFileShareBackups([FromRoute] Guid fileShareUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of one file share; the GUID travels as a separate argument to
            // GetProtectedFileShareBackupsAsync next to the converted query.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileShareBackupsAsync(fileShareUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file share restore points.
        /// </summary>
        /// <param name="fileShareUidInVbr">The UID in VBR of the file share.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileShares/{fileShareUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareBackupRestorePointInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShareBackupRestorePoints")]
        public async Task<IActionResult> GetProtectedFileShareBackupRestorePoints([FromRoute] Guid fileShareUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Restore points of one file share under the 2.1 path
            // fileShares/{fileShareUidInVbr}/backupRestorePoints.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileShareBackupRestorePointsAsync(fileShareUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected applications data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applications")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedApplicationInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllApplications")]
        public async Task<IActionResult> GetAllApplications([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Version 2.1 application list; the method name and the ActionName are both
            // GetAllApplications, and the manager method of the same name is also the one the
            // lookup below uses.
            var data = await _protectedDataApplicationsManager.GetAllApplicationsAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get a protected application by its UID in vbr.
        /// </summary>
        /// <param name="applicationUidInVbr">The UID in VBR of the application.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applications/{applicationUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedApplicationInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetApplication")]
        public async Task<IActionResult> GetApplication([FromRoute] Guid applicationUidInVbr)
        {
            // Lookup query for one application, filtering ApplicationUidInVbr against the route
            // GUID, the same pattern as the other lookups.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "ApplicationUidInVbr",
                    Value = applicationUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // Calls GetAllApplicationsAsync with the one-item filter instead of a converted caller
            // query.
            var data = await _protectedDataApplicationsManager.GetAllApplicationsAsync(query);
            // Only the total match count decides between returning an item and throwing.
            if (data.TotalCount > 0)
            {
                // A single ProtectedApplicationInfo is returned, not the page that the list action
                // returns.
                return Ok(data.Items.SingleOrDefault());
            }

            // Uses named arguments, objectType and objectId, for the same exception the computer
            // and file share lookups build positionally.
            throw new ObjectNotFoundException(objectType: typeof(ProtectedApplicationInfo), objectId: applicationUidInVbr);
        }

        /// <summary>
        /// Get all database backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applications/databases/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedDatabaseBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllDatabaseBackups")]
        public async Task<IActionResult> GetAllDatabaseBackups([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Database backups across all applications at applications/databases/backups;
            // "databases" is a literal segment, so this route is separate from
            // applications/{applicationUidInVbr:guid}/databases/backups.
            var data = await _protectedDataApplicationsManager.GetAllDatabaseBackupsAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get database backups by application.
        /// </summary>
        /// <param name="applicationUidInVbr">The UID in VBR of the application.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applications/{applicationUidInVbr:guid}/databases/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedDatabaseBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetDatabaseBackupsByApplication")]
        public async Task<IActionResult> GetDatabaseBackupsByApplication([FromRoute] Guid applicationUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Database backups of one application, selected by the route GUID that is passed next
            // to the converted query.
            var data = await _protectedDataApplicationsManager.GetDatabaseBackupsByApplicationAsync(applicationUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected virtual machines data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("virtualMachines")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachines")]
        public async Task<IActionResult> GetVirtualMachines2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Version 2.2 and 2.3 counterpart of GetVirtualMachines: same route and ActionName,
            // different method name and manager call, GetVirtualMachinesAsync2. Because the routes
            // are identical, the API versioning library chooses between this action and the 2.1
            // one by the requested version; the response is a Page of ProtectedVmInfo2.
            var data = await _protectedDataVmsManager.GetVirtualMachinesAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get a protected virtual machine by its UID in vbr.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("virtualMachines/{vmUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachine")]
        public async Task<IActionResult> GetVirtualMachine2([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Unlike every other single-item lookup in either set, this one accepts a caller query
            // and leaves the UID match to GetVirtualMachineAsync2, with no TotalCount check or
            // exception here; its Swagger attribute declares a Page of ProtectedVmInfo2, while the
            // 2.1 lookup declares a single ProtectedVmInfo.
            var data = await _protectedDataVmsManager.GetVirtualMachineAsync2(vmUidInVbr, query.ToQuery());

            // The manager result is passed to Ok without inspection, so whatever
            // GetVirtualMachineAsync2 returns for an unknown UID reaches the caller with status
            // 200.
            return Ok(data);
        }

        /// <summary>
        /// Get all virtual machine backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("virtualMachines/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllVirtualMachineBackups")]
        public async Task<IActionResult> GetAllVirtualMachineBackups2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of all VMs for 2.2 and 2.3, returning ProtectedVmBackupInfo2 items through
            // GetAllVirtualMachineBackupsAsync2.
            var data = await _protectedDataVmsManager.GetAllVirtualMachineBackupsAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get virtual machine backups.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("virtualMachines/{vmUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachineBackups")]
        public async Task<IActionResult> GetVirtualMachineBackups2([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of one VM for 2.2 and 2.3; the route and ActionName match the 2.1 action, so
            // only the requested version separates them.
            var data = await _protectedDataVmsManager.GetVirtualMachineBackupsAsync2(vmUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get physical restore chain.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("virtualMachines/{vmUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmBackupRestorePointInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachineBackupRestorePoints")]
        public async Task<IActionResult> GetVirtualMachineBackupRestorePoints2([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backup restore points of one VM for 2.2 and 2.3, from
            // GetVirtualMachineBackupRestorePointsAsync2.
            var data = await _protectedDataVmsManager.GetVirtualMachineBackupRestorePointsAsync2(vmUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get replica restore chain.
        /// </summary>
        /// <param name="vmUidInVbr">The UID in VBR of the virtual machine.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("virtualMachines/{vmUidInVbr:guid}/replicaRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedVmReplicaRestorePointInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetVirtualMachineReplicaRestorePoints")]
        public async Task<IActionResult> GetVirtualMachineReplicaRestorePoints2([FromRoute] Guid vmUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Replica restore points of one VM for 2.2 and 2.3, from
            // GetVirtualMachineReplicaRestorePointsAsync2.
            var data = await _protectedDataVmsManager.GetVirtualMachineReplicaRestorePointsAsync2(vmUidInVbr, query.ToQuery());

            return Ok(data);
        }
        
        /// <summary>
        /// Get protected computers data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("computers")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputers")]
        public async Task<IActionResult> GetProtectedComputers2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Computer list for 2.2 and 2.3 at protectedData/computers;
            // GetProtectedComputersAsync2 serves both this list and the lookup below.
            var data = await _protectedDataComputersManager.GetProtectedComputersAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computer data by its UID in vbr.
        /// </summary>
        /// <param name="computerUidInVbr">The UID in VBR of the computer.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("computers/{computerUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedComputerInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputer")]
        public async Task<IActionResult> GetProtectedComputer2([FromRoute] Guid computerUidInVbr)
        {
            // The same filter as the 2.1 computer lookup, written out again; the two queries are
            // separate literals, so a change to one leaves the other as it was.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "ComputerUidInVbr",
                    Value = computerUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // Uses the "2" list method, so the item returned below is a ProtectedComputerInfo2.
            var data = await _protectedDataComputersManager.GetProtectedComputersAsync2(query);
            // As in 2.1, the total match count, not the page contents, decides the outcome.
            if (data.TotalCount > 0)
            {
                // Returns the one matching ProtectedComputerInfo2, or null if the page held no
                // items; two or more items make SingleOrDefault throw.
                return Ok(data.Items.SingleOrDefault());
            }

            // The exception names ProtectedComputerInfo2, the type this version set returns,
            // together with the requested GUID.
            throw new ObjectNotFoundException(typeof(ProtectedComputerInfo2), computerUidInVbr);
        }

        /// <summary>
        /// Get all protected computer backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("computers/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllProtectedComputerBackups")]
        public async Task<IActionResult> GetAllProtectedComputerBackups2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of all computers for 2.2 and 2.3, through
            // GetAllProtectedComputerBackupsAsync2.
            var data = await _protectedDataComputersManager.GetAllProtectedComputerBackupsAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computer backups.
        /// </summary>
        /// <param name="computerUidInVbr">The UID in VBR of the computer.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("computers/{computerUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputerBackups")]
        public async Task<IActionResult> GetProtectedComputerBackups2([FromRoute] Guid computerUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of one computer for 2.2 and 2.3; the route GUID and the converted query go
            // to the manager as separate arguments.
            var data = await _protectedDataComputersManager.GetProtectedComputerBackupsAsync2(computerUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected computer backup chain.
        /// </summary>
        /// <param name="computerUidInVbr">The UID in VBR of the computer.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("computers/{computerUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedComputerBackupRestorePointInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedComputerBackupRestorePoints")]
        public async Task<IActionResult> GetProtectedComputerBackupRestorePoints2([FromRoute] Guid computerUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backup restore points of one computer for 2.2 and 2.3; the route matches the 2.1
            // action, so the requested version picks which one runs.
            var data = await _protectedDataComputersManager.GetProtectedComputerBackupRestorePointsAsync2(computerUidInVbr, query.ToQuery());

            return Ok(data);
        }
        
        /// <summary>
        /// Get protected file shares data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/fileShares")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShares")]
        public async Task<IActionResult> GetProtectedFileShares2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // For 2.2 and 2.3 file shares live under unstructuredData/fileShares, next to the
            // object storage routes below. A 2.2 request to protectedData/fileShares matches no
            // action, because that path is mapped only to 2.1.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileSharesAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file share data by its UID in vbr.
        /// </summary>
        /// <param name="fileShareUidInVbr">The UID in VBR of the file share.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/fileShares/{fileShareUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedFileShareInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShare")]
        public async Task<IActionResult> GetProtectedFileShare2([FromRoute] Guid fileShareUidInVbr)
        {
            // File share lookup for 2.2 and 2.3 with the same FileShareUidInVbr predicate as in
            // 2.1; it is reached at unstructuredData/fileShares/{fileShareUidInVbr}.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "FileShareUidInVbr",
                    Value = fileShareUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // Queries the file share list through GetProtectedFileSharesAsync2, so the item type
            // is ProtectedFileShareInfo2.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileSharesAsync2(query);
            if (data.TotalCount > 0)
            {
                // A single ProtectedFileShareInfo2 is returned when the filter matched at least
                // once.
                return Ok(data.Items.SingleOrDefault());
            }

            // Thrown with ProtectedFileShareInfo2 as the type when TotalCount is 0.
            throw new ObjectNotFoundException(typeof(ProtectedFileShareInfo2), fileShareUidInVbr);
        }

        /// <summary>
        /// Get all protected file share backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/fileShares/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllProtectedFileShareBackups")]
        public async Task<IActionResult> GetAllProtectedFileShareBackups2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of all file shares for 2.2 and 2.3; the literal backups segment keeps it
            // apart from the GUID routes under the same prefix.
            var data = await _protectedDataUnstructuredDataManager.GetAllProtectedFileShareBackupsAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file share backups.
        /// </summary>
        /// <param name="fileShareUidInVbr">The UID in VBR of the file share.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/fileShares/{fileShareUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShareBackups")]
        public async Task<IActionResult> GetProtectedFileShareBackups2([FromRoute] Guid fileShareUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of one file share for 2.2 and 2.3, via GetProtectedFileShareBackupsAsync2
            // with the UID and converted query.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileShareBackupsAsync2(fileShareUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected file share restore points.
        /// </summary>
        /// <param name="fileShareUidInVbr">The UID in VBR of the file share.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/fileShares/{fileShareUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedFileShareBackupRestorePointInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedFileShareBackupRestorePoints")]
        public async Task<IActionResult> GetProtectedFileShareBackupRestorePoints2([FromRoute] Guid fileShareUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Restore points of one file share for 2.2 and 2.3; its route differs from the 2.1 one
            // by the unstructuredData prefix as well as by version.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedFileShareBackupRestorePointsAsync2(fileShareUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected object storages data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/objectStorages")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedObjectStorageInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedObjectStorages")]
        public async Task<IActionResult> GetProtectedObjectStorages([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Object storage actions exist only in the 2.2 and 2.3 set, so their method names
            // carry no "2" suffix and their info types have no 2.1 variant; a 2.1 request to
            // unstructuredData/objectStorages matches no action.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedObjectStoragesAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected object storage data by its UID in vbr.
        /// </summary>
        /// <param name="objectStorageUidInVbr">The UID in VBR of the object storage.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/objectStorages/{objectStorageUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedObjectStorageInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedObjectStorage")]
        public async Task<IActionResult> GetProtectedObjectStorage([FromRoute] Guid objectStorageUidInVbr)
        {
            // Lookup query for one object storage, filtering ObjectStorageUidInVbr against the
            // route GUID with the same Contains and ordinal settings as the other lookups.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "ObjectStorageUidInVbr",
                    Value = objectStorageUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // Reuses GetProtectedObjectStoragesAsync, the method behind the object storage list.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedObjectStoragesAsync(query);
            if (data.TotalCount > 0)
            {
                // Returns a single ProtectedObjectStorageInfo from the one-item page once
                // TotalCount shows a match.
                return Ok(data.Items.SingleOrDefault());
            }

            // Reached when no object storage matched; carries ProtectedObjectStorageInfo and the
            // requested GUID.
            throw new ObjectNotFoundException(typeof(ProtectedObjectStorageInfo), objectStorageUidInVbr);
        }

        /// <summary>
        /// Get all protected object storage backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/objectStorages/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedObjectStorageBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllProtectedObjectStorageBackups")]
        public async Task<IActionResult> GetAllProtectedObjectStorageBackups([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of all object storages at unstructuredData/objectStorages/backups, with the
            // converted query as the only input.
            var data = await _protectedDataUnstructuredDataManager.GetAllProtectedObjectStorageBackupsAsync(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected object storage backups.
        /// </summary>
        /// <param name="objectStorageUidInVbr">The UID in VBR of the object storage.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/objectStorages/{objectStorageUidInVbr:guid}/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedObjectStorageBackupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedObjectStorageBackups")]
        public async Task<IActionResult> GetProtectedObjectStorageBackups([FromRoute] Guid objectStorageUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Backups of one object storage; the route GUID is passed beside the converted query,
            // and an unknown GUID is not checked here.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedObjectStorageBackupsAsync(objectStorageUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected object storage restore points.
        /// </summary>
        /// <param name="objectStorageUidInVbr">The UID in VBR of the object storage.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("unstructuredData/objectStorages/{objectStorageUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedObjectStorageBackupRestorePointInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetProtectedObjectStorageBackupRestorePoints")]
        public async Task<IActionResult> GetProtectedObjectStorageBackupRestorePoints([FromRoute] Guid objectStorageUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Restore points of one object storage, returned as a Page of
            // ProtectedObjectStorageBackupRestorePointInfo.
            var data = await _protectedDataUnstructuredDataManager.GetProtectedObjectStorageBackupRestorePointsAsync(objectStorageUidInVbr, query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get protected applications data.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("applications")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedApplicationInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllApplications")]
        public async Task<IActionResult> GetAllApplications2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Application list for 2.2 and 2.3 through GetAllApplicationsAsync2, which the lookup
            // below also uses.
            var data = await _protectedDataApplicationsManager.GetAllApplicationsAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get a protected application by its UID in vbr.
        /// </summary>
        /// <param name="applicationUidInVbr">The UID in VBR of the application.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("applications/{applicationUidInVbr:guid}")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(ProtectedApplicationInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetApplication")]
        public async Task<IActionResult> GetApplication2([FromRoute] Guid applicationUidInVbr)
        {
            // The same ApplicationUidInVbr filter as in the 2.1 application lookup, kept as a
            // separate literal for this version set.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Contains,
                    Property = "ApplicationUidInVbr",
                    Value = applicationUidInVbr,
                    Collation = Collation.Ordinal
                }
            };

            // Calls the "2" list method with the one-item filter, so the result item type is
            // ProtectedApplicationInfo2.
            var data = await _protectedDataApplicationsManager.GetAllApplicationsAsync2(query);
            if (data.TotalCount > 0)
            {
                // Returns one ProtectedApplicationInfo2 when at least one application matched.
                return Ok(data.Items.SingleOrDefault());
            }

            // Named arguments as in the 2.1 application lookup, with the "2" info type for this
            // version set.
            throw new ObjectNotFoundException(objectType: typeof(ProtectedApplicationInfo2), objectId: applicationUidInVbr);
        }

        /// <summary>
        /// Get all database backups.
        /// </summary>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("applications/databases/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedDatabaseBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetAllDatabaseBackups")]
        public async Task<IActionResult> GetAllDatabaseBackups2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Database backups across all applications for 2.2 and 2.3, returning
            // ProtectedDatabaseBackupInfo2 items.
            var data = await _protectedDataApplicationsManager.GetAllDatabaseBackupsAsync2(query.ToQuery());

            return Ok(data);
        }

        /// <summary>
        /// Get database backups by application.
        /// </summary>
        /// <param name="applicationUidInVbr">The UID in VBR of the application.</param>
        /// <param name="query">The query which determines sorting, filtering and pagination options.</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("applications/{applicationUidInVbr:guid}/databases/backups")]
        [AllowRoles(AccessTokenRole.Admin, AccessTokenRole.PowerUser, AccessTokenRole.Operator, AccessTokenRole.Reporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ProtectedDatabaseBackupInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Protected Data" })]
        [ActionName("GetDatabaseBackupsByApplication")]
        public async Task<IActionResult> GetDatabaseBackupsByApplication2([FromRoute] Guid applicationUidInVbr, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Database backups of one application for 2.2 and 2.3; the route GUID and converted
            // query go to GetDatabaseBackupsByApplicationAsync2.
            var data = await _protectedDataApplicationsManager.GetDatabaseBackupsByApplicationAsync2(applicationUidInVbr, query.ToQuery());

            // As in every list action, the manager's page goes to Ok unchanged, with no not-found
            // handling for an unknown application GUID.
            return Ok(data);
        }
    }
}
