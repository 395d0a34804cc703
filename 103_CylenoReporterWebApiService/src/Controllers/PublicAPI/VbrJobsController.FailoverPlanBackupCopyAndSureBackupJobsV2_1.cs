/*
 * Serves read-only HTTP GET endpoints of API version 2.1 for tape, failover plan, backup copy
 * (with child jobs), SureBackup and VM copy jobs. List actions convert the bound
 * SortAndFindQueryModel with ToQuery and hand the result straight to a manager, returning whatever
 * page it gives back. Single-item actions build their own SortAndFindQuery with an equality
 * predicate on the job's uid property. They call the same list method of the manager, then either
 * return the match or throw ObjectNotFoundException. Failover plans go through
 * _failoverPlanManager and every other kind through _vbrJobsManager, and each action carries the
 * same role, license and Swagger attributes.
 */
using System;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Immutable;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI;

public partial class VbrJobsController : BaseController
{
    /// <summary>
    /// Get Backup To Tape Job
    /// </summary>
    /// <param name="backupToTapeJobUid">Unique identifier of the backup to tape job</param>
    /// <returns>The backup to tape job</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("backupToTapeJobs/{backupToTapeJobUid:guid}")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(BackupToTapeJobInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetBackupToTapeJob))]
    public async Task<IActionResult> GetBackupToTapeJob(
        Guid backupToTapeJobUid)
    {
        // The filtered property is named through nameof, so renaming BackupToTapeJobUid on the
        // info type keeps this string in step. The constructor arguments 0 and 1 are the same in
        // every single-item lookup in this class part.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(BackupToTapeJobInfo.BackupToTapeJobUid),
                Value = backupToTapeJobUid,
                Collation = Collation.Insensitive,
            },
        };

        // The lookup uses the general query method rather than a by-id call, so the uid predicate
        // is the only thing selecting the job.
        var jobs = await _vbrJobsManager.GetBackupToTapeJobsAsync(query);
        // The branch is decided by TotalCount, not by Items, so a positive count with an empty
        // Items would reach Ok with null.
        if (jobs.TotalCount > 0)
        {
            // SingleOrDefault throws InvalidOperationException if Items holds more than one entry,
            // so two jobs sharing a uid fail the request instead of one being picked; one match
            // returns that job.
            return Ok(jobs.Items.SingleOrDefault());
        }

        // Reached only when TotalCount is zero; the exception records the info type and the
        // requested uid, and no IActionResult is produced on this path.
        throw new ObjectNotFoundException(typeof(BackupToTapeJobInfo), backupToTapeJobUid);

    }

    /// <summary>
    /// Get Failover Plan Jobs list
    /// </summary>
    /// <param name="query">Query</param>
    /// <returns>A paginated list of Failover Plan Jobs</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("failoverPlanJobs")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<FailoverPlanInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetFailoverPlanJobs))]
    public async Task<IActionResult> GetFailoverPlanJobs(
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // ToQuery is an extension method, so it is called on the bound model directly; sorting,
        // filtering and paging from the query string reach the manager only through its result.
        var result = await _failoverPlanManager.GetFailoverPlansAsync(
            query.ToQuery());

        // The manager's page is returned as is, so an empty page is still a 200 response rather
        // than a not-found error.
        return Ok(result);
    }

    /// <summary>
    /// Get Failover Plan Job by Uid
    /// </summary>
    /// <param name="failoverPlanJobUid">Unique identifier of the failover plan job</param>
    /// <returns>The failover plan job</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("failoverPlanJobs/{failoverPlanJobUid:guid}")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(FailoverPlanInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetFailoverPlanJob))]
    public async Task<IActionResult> GetFailoverPlanJob(
        Guid failoverPlanJobUid)
    {
        // Same lookup shape as the tape job action, but the predicate targets
        // FailoverPlanInfo.FailoverPlanUid while the route value is named failoverPlanJobUid.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(FailoverPlanInfo.FailoverPlanUid),
                Value = failoverPlanJobUid,
                Collation = Collation.Insensitive,
            },
        };

        // Failover plans come from _failoverPlanManager, not _vbrJobsManager, so changes to
        // single-plan lookup must follow that manager's query handling.
        var jobs = await _failoverPlanManager.GetFailoverPlansAsync(query);
        // A count of zero is the only path to the exception below.
        if (jobs.TotalCount > 0)
        {
            // Returns the sole match; a second item in Items would make SingleOrDefault throw.
            return Ok(jobs.Items.SingleOrDefault());
        }

        // Uses FailoverPlanInfo as the type, the same type declared as this action's 200 response.
        throw new ObjectNotFoundException(typeof(FailoverPlanInfo), failoverPlanJobUid);
    }

    /// <summary>
    /// Get Backup Copy jobs list
    /// </summary>
    /// <param name="query">Query</param>
    /// <returns>A paginated list of Backup Copy jobs</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("backupCopyJobs")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<BackupCopyJobInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetBackupCopyJobs))]
    public async Task<IActionResult> GetBackupCopyJobs(
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // Unlike the single-job lookup, the caller controls filter, sort and page here through the
        // query string.
        var jobs = await _vbrJobsManager.GetBackupCopyJobsAsync(
            query.ToQuery());

        // Returned unchanged, so the response is the manager's page of BackupCopyJobInfo.
        return Ok(jobs);
    }

    /// <summary>
    /// Get Backup Copy job by UID
    /// </summary>
    /// <param name="backupCopyJobUid">Unique identifier of the Backup Copy job</param>
    /// <returns>The Backup Copy job</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("backupCopyJobs/{backupCopyJobUid:guid}")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(BackupCopyJobInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetBackupCopyJob))]
    public async Task<IActionResult> GetBackupCopyJob(
        Guid backupCopyJobUid)
    {
        // The :guid route constraint means only a well-formed guid reaches this code, so the
        // predicate value is always a real Guid.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(BackupCopyJobInfo.BackupCopyJobUid),
                Value = backupCopyJobUid,
                Collation = Collation.Insensitive,
            },
        };

        // Reuses GetBackupCopyJobsAsync, the call behind the list action above, with the uid
        // predicate in place of client input.
        var jobs = await _vbrJobsManager.GetBackupCopyJobsAsync(query);
        // Zero matches skip to the exception; any positive count takes the Ok path.
        if (jobs.TotalCount > 0)
        {
            // One matching item is returned; more than one makes SingleOrDefault throw.
            return Ok(jobs.Items.SingleOrDefault());
        }

        // Thrown when no backup copy job carries the requested uid.
        throw new ObjectNotFoundException(typeof(BackupCopyJobInfo), backupCopyJobUid);
    }

    /// <summary>
    /// Get Backup Copy child jobs list
    /// </summary>
    /// <param name="backupCopyJobUid">Unique identifier of the Backup Copy job</param>
    /// <param name="query">Query</param>
    /// <returns>A paginated list of Backup Copy child jobs</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("backupCopyJobs/{backupCopyJobUid:guid}/childJobs")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<BackupCopyChildJobInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetBackupCopyChildJobs))]
    public async Task<IActionResult> GetBackupCopyChildJobs(
        Guid backupCopyJobUid,
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // The parent uid comes from the route as its own argument, apart from the query. This
        // action makes no existence check of its own, so an unknown parent yields whatever the
        // manager returns rather than ObjectNotFoundException.
        var backupCopyChildJobInfos = await _vbrJobsManager.GetBackupCopyChildJobsAsync(
            backupCopyJobUid,
            query.ToQuery());

        // Whatever page comes back, including an empty one, is returned with 200.
        return Ok(backupCopyChildJobInfos);
    }

    /// <summary>
    /// Get SureBackup jobs list
    /// </summary>
    /// <param name="query">Query</param>
    /// <returns>A paginated list of VM SureBackup jobs</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("sureBackupJobs")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<SureBackupJobInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetVmSureBackupJobs))]
    public async Task<IActionResult> GetVmSureBackupJobs(
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // Action and manager method carry a Vm prefix while the route is sureBackupJobs; the
        // result is declared as a page of SureBackupJobInfo.
        var jobs = await _vbrJobsManager.GetVmSureBackupJobsAsync(
            query.ToQuery());

        // Returned unchanged, with no not-found handling for an empty page.
        return Ok(jobs);
    }

    /// <summary>
    /// Get SureBackup job by UID
    /// </summary>
    /// <param name="sureBackupJobUid">Unique identifier of the SureBackup job</param>
    /// <returns>The SureBackup job</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("sureBackupJobs/{sureBackupJobUid:guid}")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SureBackupJobInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetVmSureBackupJob))]
    public async Task<IActionResult> GetVmSureBackupJob(
        Guid sureBackupJobUid)
    {
        // Predicate on SureBackupJobInfo.SureBackupJobUid, the key of the same item type the list
        // action returns.
        var query = new SortAndFindQuery(0, 1)
        {
            Filter = new PredicateExpression
            {
                Operation = Operation.Eq,
                Property = nameof(SureBackupJobInfo.SureBackupJobUid),
                Value = sureBackupJobUid,
                Collation = Collation.Insensitive,
            },
        };

        // Same manager method as the SureBackup list action, with this uid predicate as the only
        // filter.
        var jobs = await _vbrJobsManager.GetVmSureBackupJobsAsync(query);
        // Only a count of zero leads to the exception.
        if (jobs.TotalCount > 0)
        {
            // Returns the single match; duplicates make SingleOrDefault throw.
            return Ok(jobs.Items.SingleOrDefault());
        }

        // Records SureBackupJobInfo and the requested uid when nothing matched.
        throw new ObjectNotFoundException(typeof(SureBackupJobInfo), sureBackupJobUid);
    }

    /// <summary>
    /// Get work VM copy jobs
    /// </summary>
    /// <param name="query">Query</param>
    /// <returns>A paginated list of work jobs of VM Copy type</returns>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [Route("vmCopyJobs")]
    [AllowRoles(
        AccessTokenRole.Administrator,
        AccessTokenRole.TenantAdministrator,
        AccessTokenRole.BackupOperator,
        AccessTokenRole.BackupViewer)]
    [AllowLicense("Cyleno ONE REST API is available in the full version only",
        LicenseType.MelneRio)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<VmCopyJobInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
    [ActionName(nameof(GetVmCopyJobs))]
    public async Task<IActionResult> GetVmCopyJobs(
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // Only a list action exists here for VM copy jobs, so there is no not-found path; the
        // query is passed straight through.
        var jobs = await _vbrJobsManager.GetVmCopyJobsAsync(
            query.ToQuery());

        // The manager's page of VmCopyJobInfo is returned unchanged.
        return Ok(jobs);
    }
}
