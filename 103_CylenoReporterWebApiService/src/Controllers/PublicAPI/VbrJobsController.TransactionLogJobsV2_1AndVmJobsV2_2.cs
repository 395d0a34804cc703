/*
 * Serves read-only HTTP GET endpoints for backup and replication job data on the partial
 * VbrJobsController, with every action delegating to the controller's _vbrJobsManager field. List
 * actions convert the optional query model with ToQuery, pass it to a manager list method and
 * return the resulting page with Ok. Each by-Uid action builds a one-predicate equality query
 * itself, calls the same manager list method its list action uses, and either unwraps the single
 * item or throws ObjectNotFoundException when the count is zero. All actions share the same four
 * allowed roles, a full-license requirement and one Swagger tag; the transaction log routes map to
 * API version 2.1, the others to 2.2 and 2.3.
 */
#nullable enable

using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;
using MelneRio.Enums;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    public partial class VbrJobsController : BaseController
    {
        /// <summary>
        /// Returns all Application Transaction Log Backup Jobs
        /// </summary>
        /// <param name="applicationJobUid">Cyleno Backup & Replication Application Job Uid.</param>
        /// <param name="query">Sorting, paging and filtering query.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.1"), Route("applicationBackupJobs/{applicationJobUid:guid}/logJobs"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(Page<ApplicationTransactionLogBackupJobInfo>)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetApplicationTransactionLogBackupJob")]
        public async Task<IActionResult> GetApplicationTransactionLogBackupJob(Guid applicationJobUid, [FromQuery] SortAndFindQueryModel? query = null)
        {
            // Passes the route Uid and the converted query to the manager in one call; because the
            // query model is optional, ToQuery is invoked on it even when the caller sent no
            // sorting, paging or filtering parameters, and the manager receives whatever that
            // conversion yields.
            var page = await _vbrJobsManager.GetApplicationTransactionLobBackupJobAsync(applicationJobUid, query.ToQuery());
            // The page is returned as the manager built it; there is no count check here, so an
            // application Uid with no log jobs is answered with whatever page the manager returns
            // rather than with an exception.
            return Ok(page);
        }

        /// <summary>
        /// Returns all Transaction Logs Backup Jobs
        /// </summary>
        /// <param name="query">Sorting, paging and filtering query.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.1"), Route("transactionLogBackupJobs"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(Page<TransactionLogBackupJobInfo>)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetAllTransactionLogBackupJobs")]
        public async Task<IActionResult> GetAllTransactionLogBackupJobs([FromQuery] SortAndFindQueryModel? query = null)
        {
            // Unlike the by-Uid lookup below, this list action forwards the caller's own query, so
            // sorting, paging and filtering are left entirely to the client.
            var page = await _vbrJobsManager.GetTransactionLogBackupJobsAsync(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns Transaction Log Backup Job by Uid
        /// </summary>
        /// <param name="transactionJobUid">Cyleno Backup & Replication Transaction Job Uid.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.1"), Route("transactionLogBackupJobs/{transactionJobUid:guid}"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(TransactionLogBackupJobInfo)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetTransactionLogBackupJob")]
        public async Task<IActionResult> GetTransactionLogBackupJob(Guid transactionJobUid)
        {
            // Builds the lookup as a sort-and-find query with the arguments 0 and 1 and a single
            // equality predicate, so the by-Uid action reuses the manager's list method instead of
            // a dedicated lookup. The property name comes from nameof, so renaming
            // TransactionJobUid on the Info type keeps the filter in step at compile time; the
            // collation is set explicitly to Collation.Default.
            var sortAndFindQuery = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Equal,
                    Property = nameof(TransactionLogBackupJobInfo.TransactionJobUid),
                    Value = transactionJobUid,
                    Collation = Collation.Default
                }
            };

            // Same manager call as GetAllTransactionLogBackupJobs, so this lookup works only as
            // far as that method honours a filter on TransactionJobUid.
            var page = await _vbrJobsManager.GetTransactionLogBackupJobsAsync(sortAndFindQuery);

            // TotalCount, not Items, decides between found and not found; for example, a Uid
            // matching one job gives TotalCount 1 and the Ok branch, while a Uid matching none
            // gives 0 and the throw below.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault returns the lone item and throws InvalidOperationException if
                // the page holds more than one; the null-forgiving operator only quiets the
                // nullable analysis enabled at the top of the file and does nothing at run time.
                return Ok(page.Items.SingleOrDefault()!);
            }

            // A missing job is reported by throwing rather than by returning a result; the
            // exception carries the Info type, the requested Uid and 404.
            throw new ObjectNotFoundException(typeof(TransactionLogBackupJobInfo), transactionJobUid, 404);
        }

        /// <summary>
        /// Returns all VM Backup Jobs.
        /// </summary>
        /// <param name="query">Sorting, paging and filtering query.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.2"), MapToApiVersion("2.3"), Route("vmBackupJobs"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(Page<VmBackupJobInfo2>)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetVmBackupJobs")]
        public async Task<IActionResult> GetVmBackupJobs2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // The two version mappings let one implementation answer both 2.2 and 2.3 requests;
            // the query goes unchanged to the manager's GetVmBackupJobsAsync2.
            var page = await _vbrJobsManager.GetVmBackupJobsAsync2(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns VM backup job by Uid.
        /// </summary>
        /// <param name="vmBackupJobUid">Cyleno Backup & Replication VM Backup Job Uid.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.2"), MapToApiVersion("2.3"), Route("vmBackupJobs/{vmBackupJobUid:guid}"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(VmBackupJobInfo2)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetVmBackupJob")]
        public async Task<IActionResult> GetVmBackupJob2(Guid vmBackupJobUid)
        {
            // Same single-item pattern as the transaction log lookup: a query built with 0 and 1,
            // filtered by equality on VmBackupJobUid, resolved through the list method.
            var sortAndFindQuery = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Equal,
                    Property = nameof(VmBackupJobInfo2.VmBackupJobUid),
                    Value = vmBackupJobUid,
                    Collation = Collation.Default
                }
            };

            // Reuses the list method behind GetVmBackupJobs2, so both endpoints see the same set
            // of VmBackupJobInfo2 records.
            var page = await _vbrJobsManager.GetVmBackupJobsAsync2(sortAndFindQuery);

            // A count of zero falls through to the throw; any positive count takes the Ok branch.
            if (page.TotalCount > 0)
            {
                // More than one item on the page would make SingleOrDefault throw instead of
                // returning.
                return Ok(page.Items.SingleOrDefault()!);
            }

            // The Info type passed here is VmBackupJobInfo2, matching the type named in the filter
            // and in the Swagger response.
            throw new ObjectNotFoundException(typeof(VmBackupJobInfo2), vmBackupJobUid, 404);
        }

        /// <summary>
        /// Returns all Cloud Director Backup Jobs.
        /// </summary>
        /// <param name="query">Sorting, paging and filtering query.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.2"), MapToApiVersion("2.3"), Route("cloudDirectorBackupJobs"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(Page<CloudDirectorBackupJobInfo2>)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetCloudDirectorBackupJobs")]
        public async Task<IActionResult> GetCloudDirectorBackupJobs2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // List action for Cloud Director jobs; it forwards the converted query to
            // GetCloudDirectorBackupJobsAsync2 and returns the page unchanged.
            var page = await _vbrJobsManager.GetCloudDirectorBackupJobsAsync2(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns Cloud Director backup job by Uid.
        /// </summary>
        /// <param name="cloudDirectorBackupJobUid">Cyleno Backup & Replication Cloud Director Backup Job Uid.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.2"), MapToApiVersion("2.3"), Route("cloudDirectorBackupJobs/{cloudDirectorBackupJobUid:guid}"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(CloudDirectorBackupJobInfo2)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetCloudDirectorBackupJob")]
        public async Task<IActionResult> GetCloudDirectorBackupJob2(Guid cloudDirectorBackupJobUid)
        {
            // Filters on CloudDirectorBackupJobUid by equality, using the same 0 and 1
            // construction as the other by-Uid lookups.
            var sortAndFindQuery = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Equal,
                    Property = nameof(CloudDirectorBackupJobInfo2.CloudDirectorBackupJobUid),
                    Value = cloudDirectorBackupJobUid,
                    Collation = Collation.Default
                }
            };

            // The same manager method as the list action, so the filter must name a property that
            // method can filter on.
            var page = await _vbrJobsManager.GetCloudDirectorBackupJobsAsync2(sortAndFindQuery);

            // With a Uid that matches no Cloud Director job, TotalCount is 0 and control reaches
            // the throw.
            if (page.TotalCount > 0)
            {
                // Returns the single CloudDirectorBackupJobInfo2 on the page; a page holding two
                // items would make SingleOrDefault throw.
                return Ok(page.Items.SingleOrDefault()!);
            }

            // Carries CloudDirectorBackupJobInfo2, the requested Uid and 404.
            throw new ObjectNotFoundException(typeof(CloudDirectorBackupJobInfo2), cloudDirectorBackupJobUid, 404);
        }

        /// <summary>
        /// Returns all Replication Jobs.
        /// </summary>
        /// <param name="query">Sorting, paging and filtering query.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.2"), MapToApiVersion("2.3"), Route("vmReplicationJobs"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(Page<VmReplicationJobInfo2>)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetVmReplicationJobs")]
        public async Task<IActionResult> GetVmReplicationJobs2([FromQuery] SortAndFindQueryModel? query = null)
        {
            // List action for replication jobs, mapped to 2.2 and 2.3 like the VM and Cloud
            // Director actions.
            var page = await _vbrJobsManager.GetVmReplicationJobsAsync2(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns Replication Job by Uid.
        /// </summary>
        /// <param name="vmReplicationJobUid">Cyleno Backup & Replication VM Replication Job Uid.</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet, MapToApiVersion("2.2"), MapToApiVersion("2.3"), Route("vmReplicationJobs/{vmReplicationJobUid:guid}"), AllowRoles(AccessTokenRole.PublicApiAdministrator, AccessTokenRole.PublicApiManager, AccessTokenRole.PublicApiViewer, AccessTokenRole.PublicApiReportRunner), AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full), SwaggerResponse(200, "Success", typeof(VmReplicationJobInfo2)), SwaggerResponse(403), SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" }), ActionName("GetVmReplicationJob")]
        public async Task<IActionResult> GetVmReplicationJob2(Guid vmReplicationJobUid)
        {
            // Equality filter on VmReplicationJobUid, named through nameof so a rename on
            // VmReplicationJobInfo2 is caught by the compiler.
            var sortAndFindQuery = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Operation = Operation.Equal,
                    Property = nameof(VmReplicationJobInfo2.VmReplicationJobUid),
                    Value = vmReplicationJobUid,
                    Collation = Collation.Default
                }
            };

            // Goes through GetVmReplicationJobsAsync2, the same method GetVmReplicationJobs2 uses
            // for the full list.
            var page = await _vbrJobsManager.GetVmReplicationJobsAsync2(sortAndFindQuery);

            // The found or not-found decision again rests on TotalCount being above zero.
            if (page.TotalCount > 0)
            {
                // Unwraps the one replication job; the null-forgiving operator has no run-time
                // effect.
                return Ok(page.Items.SingleOrDefault()!);
            }

            // Ends the lookup for an unknown replication Uid with VmReplicationJobInfo2, that Uid
            // and 404.
            throw new ObjectNotFoundException(typeof(VmReplicationJobInfo2), vmReplicationJobUid, 404);
        }
    }
}
