/*
 * Serves read-only JSON endpoints under the "vbrJobs" route that list backup, replication and
 * backup-to-tape jobs, and that fetch a single job by its GUID. Each listing action turns the
 * bound SortAndFindQueryModel into a query with ToQuery, hands it to the matching IVbrJobsManager
 * method and returns the resulting page unchanged. Each single-job action instead builds its own
 * query with an equality filter on the job's uid property. It reuses the same manager listing
 * method and throws ObjectNotFoundException when nothing matches. Every action is mapped to API
 * version 2.1 only and carries the same role and license attributes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using MelneRio.Enums;

using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI;

[Authorize]
[Route("vbrJobs")]
[PublicApi]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public partial class VbrJobsController : BaseController
{
    /// <summary>
    /// Both managers come in through the constructor and are stored in readonly fields for use by
    /// the actions.
    /// </summary>
    public VbrJobsController(IVbrJobsManager vbrJobsManager, IFailoverPlanManager failoverPlanManager)
    {
        // Every job action in this file reads through this manager.
        _vbrJobsManager = vbrJobsManager;
        _failoverPlanManager = failoverPlanManager;
    }

    /// <summary>
    /// Get VM Backup Jobs running on the EvteTo or Hyper-V VMs.
    /// </summary>
    /// <param name="query">Controls parameters for sorting, filtering, and pagination of the returned results.</param>
    /// <returns>A list of <see cref="VmBackupJobInfo"/> objects.</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("vmBackupJobs")]
    [SwaggerResponse(200, "Success", typeof(Page<VmBackupJobInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetVmBackupJobs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetVmBackupJobs([FromQuery] SortAndFindQueryModel query = null)
    {
        // ToQuery is an extension method, so the call still reaches ToQuery when no query-string
        // values arrive and query keeps its null default, rather than failing at the call site.
        // The query it returns goes to the manager as is.
        var page = await _vbrJobsManager.GetVmBackupJobsAsync(query.ToQuery());
        // The page is returned whole, so the client receives its total count and items exactly as
        // the manager built them.
        return Ok(page);
    }

    /// <summary>
    /// Looks up one VM backup job by uid. The :guid route constraint lets only GUID-shaped segments
    /// match this route, so other text never reaches the method. The lookup reuses the listing call
    /// with a filter instead of a dedicated manager method.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("vmBackupJobs/{vmBackupJobUid:guid}")]
    [SwaggerResponse(200, "Success", typeof(VmBackupJobInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetVmBackupJob")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetVmBackupJob(Guid vmBackupJobUid)
    {
        // The only filter is uid equality. The property name comes from nameof, so renaming
        // VmBackupJobUid on the info type keeps this string in step. The arguments 0 and 1 are the
        // paging values for this single-item lookup.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression()
            {
                Operation = Operation.Equal,
                Collation = Collation.Invariant,
                Property = nameof(VmBackupJobInfo.VmBackupJobUid),
                Value = vmBackupJobUid
            }
        };

        // This is the same manager method the listing endpoint calls, so whatever rules it applies
        // to listings also apply to this lookup.
        var page = await _vbrJobsManager.GetVmBackupJobsAsync(query);

        // TotalCount, not Items, decides between found and not found. Above zero, SingleOrDefault
        // returns the one item and would throw InvalidOperationException if Items held more than
        // one. At zero, the throw expression raises ObjectNotFoundException carrying the info type
        // and the requested uid.
        return page.TotalCount > 0
            ? Ok(page.Items.SingleOrDefault())
            : throw new ObjectNotFoundException(typeof(VmBackupJobInfo), vmBackupJobUid);
    }

    /// <summary>
    /// Get VCD Backup Jobs running on the EvteTo vCD VMs.
    /// </summary>
    /// <param name="query">Controls parameters for sorting, filtering, and pagination of the returned results.</param>
    /// <returns>A list of <see cref="CloudDirectorBackupJobInfo"/> objects.</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("cloudDirectorBackupJobs")]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorBackupJobInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetCloudDirectorBackupJobs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetCloudDirectorBackupJobs([FromQuery] SortAndFindQueryModel query = null)
    {
        // Same pattern as the VM backup listing: the bound model goes through ToQuery and the page
        // from the cloud director backup method is returned unchanged.
        var page = await _vbrJobsManager.GetCloudDirectorBackupJobsAsync(query.ToQuery());
        return Ok(page);
    }

    /// <summary>
    /// Looks up one cloud director backup job by uid, built the same way as the VM backup lookup.
    /// The :guid constraint again keeps non-GUID segments from matching.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("cloudDirectorBackupJobs/{cloudDirectorBackupJobUid:guid}")]
    [SwaggerResponse(200, "Success", typeof(CloudDirectorBackupJobInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetCloudDirectorBackupJob")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetCloudDirectorBackupJob(Guid cloudDirectorBackupJobUid)
    {
        // The filter targets CloudDirectorBackupJobUid through nameof and compares it with the
        // GUID taken from the route.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression()
            {
                Operation = Operation.Equal,
                Collation = Collation.Invariant,
                Property = nameof(CloudDirectorBackupJobInfo.CloudDirectorBackupJobUid),
                Value = cloudDirectorBackupJobUid
            }
        };

        // Reuses the cloud director backup listing call, so the lookup sees the same data as that
        // endpoint.
        var page = await _vbrJobsManager.GetCloudDirectorBackupJobsAsync(query);

        // A zero TotalCount becomes ObjectNotFoundException naming CloudDirectorBackupJobInfo and
        // the requested uid. Otherwise the single item is returned, and more than one item in
        // Items would make SingleOrDefault throw.
        return page.TotalCount > 0
            ? Ok(page.Items.SingleOrDefault())
            : throw new ObjectNotFoundException(typeof(CloudDirectorBackupJobInfo), cloudDirectorBackupJobUid);
    }

    /// <summary>
    /// Get VM Replication Jobs running on the EvteTo or Hyper-V VM.
    /// </summary>
    /// <param name="query">Controls parameters for sorting, filtering, and pagination of the returned results.</param>
    /// <returns>A list of <see cref="VmReplicationJobInfo"/> objects.</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("vmReplicationJobs")]
    [SwaggerResponse(200, "Success", typeof(Page<VmReplicationJobInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetVmReplicationJobs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetVmReplicationJobs([FromQuery] SortAndFindQueryModel query = null)
    {
        // The VM replication listing follows the same ToQuery-then-manager path as the other
        // listings.
        var page = await _vbrJobsManager.GetVmReplicationJobsAsync(query.ToQuery());
        return Ok(page);
    }

    /// <summary>
    /// Looks up one VM replication job by uid. The route accepts only a GUID segment after
    /// vmReplicationJobs.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("vmReplicationJobs/{vmReplicationJobUid:guid}")]
    [SwaggerResponse(200, "Success", typeof(VmReplicationJobInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetVmReplicationJob")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetVmReplicationJob(Guid vmReplicationJobUid)
    {
        // Equality filter on VmReplicationJobUid, named through nameof, with the route GUID as its
        // value.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression()
            {
                Operation = Operation.Equal,
                Collation = Collation.Invariant,
                Property = nameof(VmReplicationJobInfo.VmReplicationJobUid),
                Value = vmReplicationJobUid
            }
        };

        // Goes through the VM replication listing method rather than a separate single-item call.
        var page = await _vbrJobsManager.GetVmReplicationJobsAsync(query);

        // A positive TotalCount returns the lone item. Zero raises ObjectNotFoundException with
        // VmReplicationJobInfo and the uid, and the request gets no page.
        return page.TotalCount > 0
            ? Ok(page.Items.SingleOrDefault())
            : throw new ObjectNotFoundException(typeof(VmReplicationJobInfo), vmReplicationJobUid);
    }

    /// <summary>
    /// Get CD Replication Jobs running on the EvteTo vCD VMs.
    /// </summary>
    /// <param name="query">Controls parameters for sorting, filtering, and pagination of the returned results.</param>
    /// <returns>A list of <see cref="CloudDirectorReplicationJobInfo"/> objects.</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("cloudDirectorReplicationJobs")]
    [SwaggerResponse(200, "Success", typeof(Page<CloudDirectorReplicationJobInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetCloudDirectorReplicationJobs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetCloudDirectorReplicationJobs([FromQuery] SortAndFindQueryModel query = null)
    {
        // The cloud director replication listing passes the converted query straight to its
        // manager method and returns the page.
        var page = await _vbrJobsManager.GetCloudDirectorReplicationJobsAsync(query.ToQuery());
        return Ok(page);
    }

    /// <summary>
    /// Looks up one cloud director replication job by uid, mirroring the other single-job actions.
    /// </summary>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("cloudDirectorReplicationJobs/{cloudDirectorReplicationJobUid:guid}")]
    [SwaggerResponse(200, "Success", typeof(CloudDirectorReplicationJobInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetCloudDirectorReplicationJob")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetCloudDirectorReplicationJob(Guid cloudDirectorReplicationJobUid)
    {
        // Filters on CloudDirectorReplicationJobUid through nameof, so the property string follows
        // any rename of that member.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression()
            {
                Operation = Operation.Equal,
                Collation = Collation.Invariant,
                Property = nameof(CloudDirectorReplicationJobInfo.CloudDirectorReplicationJobUid),
                Value = cloudDirectorReplicationJobUid
            }
        };

        // Reuses the cloud director replication listing call for the lookup.
        var page = await _vbrJobsManager.GetCloudDirectorReplicationJobsAsync(query);

        // The not-found case throws ObjectNotFoundException carrying
        // CloudDirectorReplicationJobInfo and the uid. The found case returns the single item from
        // Items.
        return page.TotalCount > 0
            ? Ok(page.Items.SingleOrDefault())
            : throw new ObjectNotFoundException(typeof(CloudDirectorReplicationJobInfo), cloudDirectorReplicationJobUid);
    }

    /// <summary>
    /// Get Backup to Tape Jobs.
    /// </summary>
    /// <param name="query">Controls parameters for sorting, filtering, and pagination of the returned results.</param>
    /// <returns>A list of <see cref="BackupToTapeJobInfo"/> objects.</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("backupToTapeJobs")]
    [SwaggerResponse(200, "Success", typeof(Page<BackupToTapeJobInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName("GetBackupToTapeJobs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.ApiUser)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
    public async Task<IActionResult> GetBackupToTapeJobs([FromQuery] SortAndFindQueryModel query = null)
    {
        // Backup-to-tape jobs have only this listing action in this file, with no by-uid lookup
        // beside it.
        var page = await _vbrJobsManager.GetBackupToTapeJobsAsync(query.ToQuery());
        return Ok(page);
    }

    /// <summary>
    /// Assigned once in the constructor; readonly keeps the instance from being replaced after
    /// construction.
    /// </summary>
    private readonly IVbrJobsManager _vbrJobsManager;
    private readonly IFailoverPlanManager _failoverPlanManager;
}
