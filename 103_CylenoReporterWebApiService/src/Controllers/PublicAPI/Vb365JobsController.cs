/*
 * Serves read-only GET endpoints for backup jobs and copy jobs, passing every request to the
 * injected IVb365JobsManager and returning its result through Ok. There are two parallel sets of
 * actions that share the same routes and action names. The 2.1 actions call the manager's original
 * methods and return Vb365BackupJob or Vb365CopyJob, while the 2.2 and 2.3 actions call the
 * methods ending in 2 and return the Vb365BackupJob2 or Vb365CopyJob2 shapes, so the requested API
 * version decides which action runs. List actions pass the caller's sort-and-find query through
 * after converting it with ToQuery. Lookup-by-uid actions build their own equality filter, reuse
 * the list methods, and throw ObjectNotFoundException when nothing matches.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Linq;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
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
    /// Cyleno Backup for Microsoft 365 Jobs Controller
    /// </summary>
    [Authorize]
    [Route("vb365Jobs")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class Vb365JobsController : BaseController
    {
        /// <summary>
        /// Set once in the constructor and read by every action, which makes it the only source of
        /// job data this controller uses.
        /// </summary>
        private IVb365JobsManager _vb365JobsManager;

        /// <summary>
        /// Cyleno Backup for Microsoft 365 Jobs Controller constructor
        /// </summary>
        /// <param name="vb365JobsManager">Cyleno Backup for Microsoft 365 Jobs Data Manager</param>
        public Vb365JobsController(IVb365JobsManager vb365JobsManager)
        {
            // The manager is kept exactly as given, and each action calls it directly.
            _vb365JobsManager = vb365JobsManager;
        }

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Backup Jobs.
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Collection of Cyleno Backup for Microsoft 365 Backup Jobs</returns>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("backupJobs")]
        [ActionName("GetVbm365BackupJobs")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365BackupJob>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365BackupJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query-string model is turned into the manager's query type, so paging, sorting
            // and filtering are all decided by the caller. The manager's page is returned as is,
            // documented as Page<Vb365BackupJob>.
            var result = await _vb365JobsManager.GetVb365BackupJobsAsync(query.ToQuery());
            return Ok(result);
        }

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Backup Job by uid.
        /// </summary>
        /// <param name="backupJobUid">Cyleno Backup for Microsoft 365 Backup Job uid</param>
        /// <returns>Cyleno Backup for Microsoft 365 Backup Job</returns>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("backupJobs/{backupJobUid:guid}")]
        [ActionName("GetVbm365BackupJob")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365BackupJob))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365BackupJob(Guid backupJobUid)
        {
            // Equality predicate on BackupJobUid. Using nameof ties the property string to the
            // model member, so renaming that member in the model keeps this filter pointing at it.
            // The collation setting, OrdinalIgnoreCase, is the same in all four uid lookups here.
            var filter = new PredicateExpression
            {
                Operation = Operation.Equal,
                Property = nameof(Vb365BackupJob.BackupJobUid),
                Collation = Collation.OrdinalIgnoreCase,
                Value = backupJobUid
            };
            // The query is built with 0 and 1 and carries only the uid filter. The single-job
            // lookup therefore goes through the same list method as GetVbm365BackupJobs instead of
            // a separate fetch call.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = filter
            };

            var result = await _vb365JobsManager.GetVb365BackupJobsAsync(query);
            // TotalCount reports how many jobs matched the filter, not how many sit on the
            // returned page. A uid with no match gives 0 and falls through to the exception below.
            if (result.TotalCount > 0)
            {
                // SingleOrDefault returns the lone item. It returns null if Items is empty despite
                // a positive count, and it throws InvalidOperationException if Items holds more
                // than one entry.
                return Ok(result.Items.SingleOrDefault());
            }

            // Reached only when the filter matched nothing. The exception carries both the model
            // type and the requested uid for whatever handles it.
            throw new ObjectNotFoundException(typeof(Vb365BackupJob), backupJobUid);
        }

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Copy Jobs.
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Collection of Cyleno Backup for Microsoft 365 Copy Jobs</returns>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("copyJobs")]
        [ActionName("GetVbm365CopyJobs")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365CopyJob>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365CopyJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // Same pass-through as the 2.1 backup-job list, but it calls GetVb365CopyJobsAsync and
            // yields a page of Vb365CopyJob items.
            var result = await _vb365JobsManager.GetVb365CopyJobsAsync(query.ToQuery());
            return Ok(result);
        }

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Copy Job by uid.
        /// </summary>
        /// <param name="copyJobUid">Cyleno Backup for Microsoft 365 Copy Job uid</param>
        /// <returns>Cyleno Backup for Microsoft 365 Copy Job</returns>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("copyJobs/{copyJobUid:guid}")]
        [ActionName("GetVbm365CopyJob")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365CopyJob))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365CopyJob(Guid copyJobUid)
        {
            // Matches on CopyJobUid instead of BackupJobUid. Otherwise the predicate is built
            // exactly like the backup-job lookup.
            var filter = new PredicateExpression
            {
                Operation = Operation.Equal,
                Property = nameof(Vb365CopyJob.CopyJobUid),
                Collation = Collation.OrdinalIgnoreCase,
                Value = copyJobUid
            };
            // Reuses the copy-job list method for a single lookup, built with 0 and 1 and the uid
            // filter as its only condition.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = filter
            };

            var result = await _vb365JobsManager.GetVb365CopyJobsAsync(query);
            // A count of zero means no copy job has this uid, so control skips to the throw.
            if (result.TotalCount > 0)
            {
                // Returns null on an empty Items list and throws if more than one copy job came
                // back.
                return Ok(result.Items.SingleOrDefault());
            }

            // The type passed is Vb365CopyJob, so the error names the 2.1 model even though the
            // route is shared with the newer versions.
            throw new ObjectNotFoundException(typeof(Vb365CopyJob), copyJobUid);
        }

        #region V2

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Backup Jobs.
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Collection of Cyleno Backup for Microsoft 365 Backup Jobs</returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupJobs")]
        [ActionName("GetVbm365BackupJobs")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365BackupJob2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365BackupJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // For 2.2 and 2.3 requests, the backupJobs route and the GetVbm365BackupJobs action
            // name resolve to this method rather than the 2.1 one. Results come from
            // GetVb365BackupJobsAsync2 as Vb365BackupJob2 items.
            var result = await _vb365JobsManager.GetVb365BackupJobsAsync2(query.ToQuery());
            return Ok(result);
        }

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Backup Job by uid.
        /// </summary>
        /// <param name="backupJobUid">Cyleno Backup for Microsoft 365 Backup Job uid</param>
        /// <returns>Cyleno Backup for Microsoft 365 Backup Job</returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupJobs/{backupJobUid:guid}")]
        [ActionName("GetVbm365BackupJob")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365BackupJob2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365BackupJob2(Guid backupJobUid)
        {
            // Built against Vb365BackupJob2, so the filter names the property on the newer model
            // that GetVb365BackupJobsAsync2 filters.
            var filter = new PredicateExpression
            {
                Operation = Operation.Equal,
                Property = nameof(Vb365BackupJob2.BackupJobUid),
                Collation = Collation.OrdinalIgnoreCase,
                Value = backupJobUid
            };
            // One-item query carrying only the uid filter, passed to the version-2 list method.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = filter
            };

            // This lookup must call the method ending in 2 so the job it finds has the same
            // Vb365BackupJob2 shape the response documents.
            var result = await _vb365JobsManager.GetVb365BackupJobsAsync2(query);
            if (result.TotalCount > 0)
            {
                // An empty Items list gives a null body, and more than one item makes
                // SingleOrDefault throw.
                return Ok(result.Items.SingleOrDefault());
            }

            // Names Vb365BackupJob2 so the not-found error matches the model this version serves.
            throw new ObjectNotFoundException(typeof(Vb365BackupJob2), backupJobUid);
        }
        #endregion

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Copy Jobs.
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Collection of Cyleno Backup for Microsoft 365 Copy Jobs</returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("copyJobs")]
        [ActionName("GetVbm365CopyJobs")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365CopyJob2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365CopyJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // Version 2.2 and 2.3 counterpart of GetVbm365CopyJobs. It calls
            // GetVb365CopyJobsAsync2 and returns a page of Vb365CopyJob2 items.
            var result = await _vb365JobsManager.GetVb365CopyJobsAsync2(query.ToQuery());
            return Ok(result);
        }

        /// <summary>
        /// Get Cyleno Backup for Microsoft 365 Copy Job by uid.
        /// </summary>
        /// <param name="copyJobUid">Cyleno Backup for Microsoft 365 Copy Job uid</param>
        /// <returns>Cyleno Backup for Microsoft 365 Copy Job</returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("copyJobs/{copyJobUid:guid}")]
        [ActionName("GetVbm365CopyJob")]
        [AllowRoles(AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalUser, AccessTokenRole.Reports, AccessTokenRole.PublicApi)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365CopyJob2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new string[] { "Cyleno Backup for Microsoft 365 Jobs" })]
        public async Task<IActionResult> GetVbm365CopyJob2(Guid copyJobUid)
        {
            // Equality filter on Vb365CopyJob2.CopyJobUid for the newer copy-job model.
            var filter = new PredicateExpression
            {
                Operation = Operation.Equal,
                Property = nameof(Vb365CopyJob2.CopyJobUid),
                Collation = Collation.OrdinalIgnoreCase,
                Value = copyJobUid
            };
            // A single-item query whose only condition is the uid filter above.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = filter
            };

            // Version-2 copy-job list method, reused here for a lookup by uid.
            var result = await _vb365JobsManager.GetVb365CopyJobsAsync2(query);
            if (result.TotalCount > 0)
            {
                // Gives null when Items is empty and throws when more than one item is returned.
                return Ok(result.Items.SingleOrDefault());
            }

            // Raised with Vb365CopyJob2 and the uid when the count is zero, ending the last lookup
            // without a response body.
            throw new ObjectNotFoundException(typeof(Vb365CopyJob2), copyJobUid);
        }
    }
}
