/*
 * Serves read-only HTTP GET endpoints under the "protectedData" route that report protected
 * public-cloud virtual machines, file shares, databases and networks, with their backups and
 * restore points. Each action turns the optional query-string model into a query object with
 * ToQuery and passes it to one of four injected managers, sometimes together with a GUID from the
 * route. It then returns the manager's result unchanged as a 200 response. Class-level
 * authorization and per-action role and license attributes gate every call. The
 * cloudVirtualMachines routes answer only the deprecated version 2.1, and the publicCloud routes
 * answer 2.2 and 2.3.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Net;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Consts;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudNetworks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Authorize applies to every action, so role and license attributes are checked only for
    /// authenticated callers. The three ApiVersion attributes declare the versions this controller
    /// takes part in, and each action then narrows itself to a subset with MapToApiVersion. An
    /// action that maps no version listed here would not be reachable by any version.
    /// </summary>
    [Authorize]
    [Route("protectedData")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ProtectedDataPublicCloudController : BaseController
    {
        #region Fields

        /// <summary>
        /// One manager per resource kind. The controller holds no data logic of its own, and the
        /// constructor is the only place that assigns these fields.
        /// </summary>
        private IProtectedDataCloudVmsManager _protectedDataCloudVmsManager;
        private IProtectedDataCloudFileSharesManager _protectedDataCloudFileSharesManager;
        private IProtectedDataCloudDatabasesManager _protectedDataCloudDatabasesManager;
        private IProtectedDataCloudNetworksManager _protectedDataCloudNetworksManager;

        #endregion

        #region Constructors

        /// <summary>
        /// The four managers are received as constructor parameters, which ASP.NET Core supplies
        /// from dependency injection when it creates the controller for each request. References
        /// are stored exactly as passed, and nothing here validates them.
        /// </summary>
        public ProtectedDataPublicCloudController(IProtectedDataCloudVmsManager protectedDataCloudVmsManager,
            IProtectedDataCloudFileSharesManager protectedDataCloudFileSharesManager,
            IProtectedDataCloudDatabasesManager protectedDataCloudDatabasesManager,
            IProtectedDataCloudNetworksManager protectedDataCloudNetworksManager)
        {
            _protectedDataCloudVmsManager = protectedDataCloudVmsManager;
            _protectedDataCloudFileSharesManager = protectedDataCloudFileSharesManager;
            _protectedDataCloudDatabasesManager = protectedDataCloudDatabasesManager;
            _protectedDataCloudNetworksManager = protectedDataCloudNetworksManager;
        }

        #endregion

        #region Cloud VMs

        /// <summary>
        /// Lists protected cloud VMs for API version 2.1 only. The action name
        /// GetCloudVirtualMachines is shared with the 2.2/2.3 action at
        /// publicCloud/virtualMachines; the two stay apart through their different routes and
        /// mapped versions.
        /// </summary>
        [MapToApiVersion("2.1")]
        [HttpGet]
        [Route("cloudVirtualMachines")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachines")]
        public async Task<IActionResult> GetCloudVirtualMachines([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query-string model carries the caller's sorting, filtering and paging choices.
            // ToQuery converts it into the query type the manager accepts, and the page the
            // manager returns is serialized as the JSON response.
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachinesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// The :guid route constraint means that a segment which is not a GUID does not match this
        /// template at all, so such requests never reach the method body. Unlike the 2.2/2.3
        /// lookup, this action takes no query model from the caller.
        /// </summary>
        [MapToApiVersion("2.1")]
        [HttpGet]
        [Route("cloudVirtualMachines/{cloudVmUidInVbr:guid}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(ProtectedCloudVmInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachine")]
        public async Task<IActionResult> GetCloudVirtualMachine(Guid cloudVmUidInVbr)
        {
            // Instead of calling a single-item manager method, the action builds its own query
            // with constructor arguments 0 and 1. Its filter is one equality predicate comparing
            // the CloudVmUidInVbr property to the route GUID, with Collation.NoCase. The property
            // is named by a string, so the compiler does not check it against
            // ProtectedCloudVmInfo, and renaming that property requires changing this literal as
            // well.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = "CloudVmUidInVbr",
                    Value = cloudVmUidInVbr,
                    Collation = Collation.NoCase
                }
            };
            // The lookup reuses the same manager method as the list endpoint, so it goes through
            // the same filtering path as a query a client would send with that filter.
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachinesAsync(query);

            // TotalCount decides the outcome. For a GUID that matches nothing, TotalCount is 0 and
            // control falls through to the exception; for a GUID that matches one VM, TotalCount
            // is 1 and that VM is returned.
            if (result.TotalCount > 0)
            {
                // SingleOrDefault returns the one element in Items, returns null if Items is
                // empty, and throws if Items holds more than one element. Which of these can
                // happen depends on how the manager applies the 0 and 1 constructor arguments to
                // the page it returns.
                return Ok(result.Items.SingleOrDefault());
            }

            // The action throws instead of returning NotFound. The exception carries the requested
            // type and GUID, and the HTTP status the caller receives is decided by whatever
            // handles ObjectNotFoundException further up the pipeline.
            throw new ObjectNotFoundException(typeof(ProtectedCloudVmInfo), cloudVmUidInVbr);
        }

        /// <summary>
        /// The literal segment "backups" cannot collide with the {cloudVmUidInVbr:guid} template,
        /// because "backups" is not a GUID. This route therefore stays separate from the single-VM
        /// lookup while sharing its prefix.
        /// </summary>
        [MapToApiVersion("2.1")]
        [HttpGet]
        [Route("cloudVirtualMachines/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllCloudVirtualMachineBackups")]
        public async Task<IActionResult> GetAllCloudVirtualMachineBackups([FromQuery] SortAndFindQueryModel query = null)
        {
            // Returns backups across all cloud VMs. Any narrowing comes only from the caller's
            // query model.
            var result = await _protectedDataCloudVmsManager.GetAllCloudVirtualMachineBackupsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Backups scoped to one VM for version 2.1. The route GUID and the query are passed
        /// separately, so the caller's own filter is combined by the manager with the VM scope and
        /// does not replace it.
        /// </summary>
        [MapToApiVersion("2.1")]
        [HttpGet]
        [Route("cloudVirtualMachines/{cloudVmUidInVbr:guid}/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachineBackups")]
        public async Task<IActionResult> GetCloudVirtualMachineBackups(Guid cloudVmUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachineBackupsAsync(cloudVmUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Restore points for one VM under version 2.1. This and the other backupRestorePoints
        /// routes follow the same pattern: a route GUID plus an optional query passed straight to
        /// the manager.
        /// </summary>
        [MapToApiVersion("2.1")]
        [HttpGet]
        [Route("cloudVirtualMachines/{cloudVmUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmRestorePointInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachineBackupRestorePoints")]
        public async Task<IActionResult> GetCloudVirtualMachineBackupRestorePoints(Guid cloudVmUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachineBackupRestorePointsAsync(cloudVmUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// The 2.2/2.3 counterpart of the 2.1 VM list. It moves to the publicCloud/virtualMachines
        /// route and returns the ProtectedCloudVmInfo2 shape in place of ProtectedCloudVmInfo.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/virtualMachines")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmInfo2>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachines")]
        public async Task<IActionResult> GetCloudVirtualMachines2([FromQuery] SortAndFindQueryModel query = null)
        {
            // This calls the "All" variant of the manager's list method, while the 2.1 action at
            // the cloudVirtualMachines route calls GetCloudVirtualMachinesAsync.
            var result = await _protectedDataCloudVmsManager.GetAllCloudVirtualMachinesAsync2(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Unlike the 2.1 lookup, this action accepts a query model and hands the GUID to a
        /// dedicated manager method. It performs no not-found check of its own, so the response is
        /// whatever GetCloudVirtualMachineAsync2 returns or throws.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/virtualMachines/{cloudVmUidInVbr:guid}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmInfo2>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachine")]
        public async Task<IActionResult> GetCloudVirtualMachine2(Guid cloudVmUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachineAsync2(cloudVmUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Lists backups across all cloud VMs for 2.2/2.3, and differs from the 2.1 action only in
        /// route and result shape. Because the literal "backups" is not a GUID, this route does not
        /// overlap the {cloudVmUidInVbr:guid} lookup.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/virtualMachines/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmBackupInfo2>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllCloudVirtualMachineBackups")]
        public async Task<IActionResult> GetAllCloudVirtualMachineBackups2([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudVmsManager.GetAllCloudVirtualMachineBackupsAsync2(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Backups of one VM for 2.2/2.3. It shares the action name GetCloudVirtualMachineBackups
        /// with the 2.1 action and is kept apart from it by route and version.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/virtualMachines/{cloudVmUidInVbr:guid}/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmBackupInfo2>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachineBackups")]
        public async Task<IActionResult> GetCloudVirtualMachineBackups2(Guid cloudVmUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachineBackupsAsync2(cloudVmUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Restore points of one VM for 2.2/2.3. The GUID is taken from the route and never from
        /// the query model.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/virtualMachines/{cloudVmUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudVmRestorePointInfo2>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudVirtualMachineBackupRestorePoints")]
        public async Task<IActionResult> GetCloudVirtualMachineBackupRestorePoints2(Guid cloudVmUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudVmsManager.GetCloudVirtualMachineBackupRestorePointsAsync2(cloudVmUidInVbr, query.ToQuery());

            return Ok(result);
        }

        #endregion

        #region Cloud File Shares

        /// <summary>
        /// File-share endpoints exist only for 2.2 and 2.3 and all go through the file-shares
        /// manager. As with VMs, the collection, single item, backups and restore points each have
        /// their own route.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/fileShares")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudFileShareInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllProtectedCloudFileShares")]
        public async Task<IActionResult> GetAllProtectedCloudFileShares([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudFileSharesManager.GetAllProtectedCloudFileSharesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single file-share lookup by route GUID. Any not-found handling belongs to
        /// GetProtectedCloudFileShareAsync, because this action returns its result as is.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/fileShares/{cloudFileShareUidInVbr:guid}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudFileShareInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetProtectedCloudFileShare")]
        public async Task<IActionResult> GetProtectedCloudFileShare(Guid cloudFileShareUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudFileSharesManager.GetProtectedCloudFileShareAsync(cloudFileShareUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// The literal "backups" segment is not a GUID, so this route does not collide with the
        /// file-share lookup template.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/fileShares/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudFileShareBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllCloudFileShareBackups")]
        public async Task<IActionResult> GetAllCloudFileShareBackups([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudFileSharesManager.GetAllCloudFileShareBackupsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// The ActionName attribute sets the action name to the singular GetCloudFileShareBackup,
        /// so that name, and not the method name, is the one routing and link generation use for
        /// this action.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/fileShares/{cloudFileShareUidInVbr:guid}/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudFileShareBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudFileShareBackup")]
        public async Task<IActionResult> GetCloudFileShareBackups(Guid cloudFileShareUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            // Scopes the manager call to one file share, and the optional query refines results
            // within that scope.
            var result = await _protectedDataCloudFileSharesManager.GetCloudFileShareBackupsAsync(cloudFileShareUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Restore points of one file share, passed straight through with the caller's query.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/fileShares/{cloudFileShareUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudFileShareRestorePointInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudFileShareBackupRestorePoints")]
        public async Task<IActionResult> GetCloudFileShareBackupRestorePoints(Guid cloudFileShareUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudFileSharesManager.GetCloudFileShareBackupRestorePointsAsync(cloudFileShareUidInVbr, query.ToQuery());

            return Ok(result);
        }

        #endregion
       
        #region Cloud Databases

        /// <summary>
        /// Database endpoints mirror the file-share set for 2.2 and 2.3, using the databases
        /// manager and the ProtectedCloudDatabase info types.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/databases")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudDatabaseInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllProtectedCloudDatabases")]
        public async Task<IActionResult> GetAllProtectedCloudDatabases([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudDatabasesManager.GetAllProtectedCloudDatabasesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single database lookup by route GUID. The controller performs no existence check, so the
        /// manager alone decides the result for an unknown GUID.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/databases/{cloudDatabaseUidInVbr:guid}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudDatabaseInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetProtectedCloudDatabase")]
        public async Task<IActionResult> GetProtectedCloudDatabase(Guid cloudDatabaseUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudDatabasesManager.GetProtectedCloudDatabaseAsync(cloudDatabaseUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Backups across all cloud databases. Only the query model narrows the results.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/databases/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudDatabaseBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllCloudDatabaseBackups")]
        public async Task<IActionResult> GetAllCloudDatabaseBackups([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudDatabasesManager.GetAllCloudDatabaseBackupsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Backups of one database. The route GUID limits the scope, and the query refines it
        /// further.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/databases/{cloudDatabaseUidInVbr:guid}/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudDatabaseBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudDatabaseBackups")]
        public async Task<IActionResult> GetCloudDatabaseBackups(Guid cloudDatabaseUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudDatabasesManager.GetCloudDatabaseBackupsAsync(cloudDatabaseUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Restore points of one database. The GUID and the query travel to the manager as separate
        /// arguments.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/databases/{cloudDatabaseUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudDatabaseRestorePointInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudDatabaseBackupRestorePoints")]
        public async Task<IActionResult> GetCloudDatabaseBackupRestorePoints(Guid cloudDatabaseUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudDatabasesManager.GetCloudDatabaseBackupRestorePointsAsync(cloudDatabaseUidInVbr, query.ToQuery());

            return Ok(result);
        }

        #endregion
        
        #region Cloud Networks

        /// <summary>
        /// Network endpoints follow the same four-route pattern for 2.2 and 2.3, delegating to the
        /// networks manager.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/networks")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudNetworkInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllProtectedCloudNetworks")]
        public async Task<IActionResult> GetAllProtectedCloudNetworks([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudNetworksManager.GetAllProtectedCloudNetworksAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single network lookup by route GUID. As with the other 2.2/2.3 lookups, the manager's
        /// result is returned unchanged.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/networks/{cloudNetworkUidInVbr:guid}")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudNetworkInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetProtectedCloudNetwork")]
        public async Task<IActionResult> GetProtectedCloudNetwork(Guid cloudNetworkUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudNetworksManager.GetProtectedCloudNetworkAsync(cloudNetworkUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Backups across all cloud networks. The literal "backups" segment cannot match the
        /// GUID-constrained network lookup.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/networks/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudNetworkBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetAllCloudNetworkBackups")]
        public async Task<IActionResult> GetAllCloudNetworkBackups([FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudNetworksManager.GetAllCloudNetworkBackupsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Backups of one network, scoped by the route GUID and refined by the optional query.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/networks/{cloudNetworkUidInVbr:guid}/backups")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudNetworkBackupInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudNetworkBackups")]
        public async Task<IActionResult> GetCloudNetworkBackups(Guid cloudNetworkUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudNetworksManager.GetCloudNetworkBackupsAsync(cloudNetworkUidInVbr, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Restore points of one network. This is the last action and follows the same
        /// delegate-and-return pattern as every other publicCloud action.
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [Route("publicCloud/networks/{cloudNetworkUidInVbr:guid}/backupRestorePoints")]
        [AllowRoles(
            AccessTokenRole.Administrator,
            AccessTokenRole.PortalAdministrator,
            AccessTokenRole.ReportViewer,
            AccessTokenRole.VbrViewer
        )]
        [AllowLicense(
            "Cyleno ONE REST API is available in the full version only",
            LicenseType.Full
        )]
        [SwaggerOperation(Tags = new[] { "Public Cloud Protected Data" })]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ProtectedCloudNetworkRestorePointInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [ActionName("GetCloudNetworkBackupRestorePoints")]
        public async Task<IActionResult> GetCloudNetworkBackupRestorePoints(Guid cloudNetworkUidInVbr, [FromQuery] SortAndFindQueryModel query = null)
        {
            var result = await _protectedDataCloudNetworksManager.GetCloudNetworkBackupRestorePointsAsync(cloudNetworkUidInVbr, query.ToQuery());

            return Ok(result);
        }

        #endregion
    }
}
