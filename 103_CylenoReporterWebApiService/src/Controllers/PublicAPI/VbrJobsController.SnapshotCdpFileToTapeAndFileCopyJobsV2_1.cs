/*
 * Serves read-only API version 2.1 endpoints for backup job records: VM copy jobs, VM
 * snapshot-only jobs, CDP policies, file to tape jobs and file copy jobs, all read through the
 * controller's _vbrJobsManager. Each list action turns its query-string model into a sort-and-find
 * query with ToQuery and returns the manager's page as is. Each by-UID action builds a one-item
 * query filtered on that record's UID property, calls the same manager method as the matching list
 * action, and returns the item or throws ObjectNotFoundException. Every action carries the same
 * four allowed roles and the same license requirement, so the access rules stay the same across
 * record kinds.
 */
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MelneRio.Enums;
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

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    public partial class VbrJobsController : BaseController
    {
        /// <summary>
        /// Get VM copy job by UID.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("vmCopyJobs/{vmCopyJobUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(VmCopyJobInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmCopyJob")]
        public async Task<IActionResult> GetVmCopyJob(Guid vmCopyJobUid)
        {
            // Offset 0 with limit 1 asks for just the first matching row, and the equality filter
            // on the UID property narrows the result to the requested job. The property is given
            // through nameof, so renaming VmCopyJobInfo.VmCopyJobUid keeps the filter in step at
            // compile time.
            var query = new SortAndFindQuery(offset: 0, limit: 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Invariant,
                    Operation = Operation.Equal,
                    Property = nameof(VmCopyJobInfo.VmCopyJobUid),
                    Value = vmCopyJobUid,
                }
            };

            // The same manager method that lists VM copy jobs is reused here; only the query makes
            // it a single lookup.
            var res = await _vbrJobsManager.GetVmCopyJobsAsync(query);

            // TotalCount counts every match for the filter, not just the rows on the returned
            // page, so any match at all takes this branch.
            if (res.TotalCount > 0)
            {
                // SingleOrDefault throws if the page holds more than one element, so this relies
                // on the limit of 1 set above. For example, a page with one job returns that job,
                // and an empty page yields null inside Ok.
                return Ok(res.Items.SingleOrDefault());
            }

            // Reached only when TotalCount is zero or less; the exception carries the record type
            // and the requested UID rather than an HTTP result built here.
            throw new ObjectNotFoundException(typeof(VmCopyJobInfo), vmCopyJobUid);
        }

        /// <summary>
        /// Get a list of VM snapshot-only jobs.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("vmSnapshotOnlyJobs")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(Page<VmSnapshotOnlyJobInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmSnapshotJobs")]
        public async Task<IActionResult> GetVmSnapshotJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query model binds from the query string and defaults to null when the binder
            // supplies nothing; whatever ToQuery makes of it is handed to the manager unchanged,
            // so sorting, filtering and paging are all decided there.
            var res = await _vbrJobsManager.GetVmSnapshotOnlyJobsAsync(query.ToQuery());
            // The page from the manager is sent back whole, matching the
            // Page<VmSnapshotOnlyJobInfo> type declared in the Swagger attribute.
            return Ok(res);
        }

        /// <summary>
        /// Get VM snapshot-only job by UID.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("vmSnapshotOnlyJobs/{vmSnapshotOnlyJobUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(VmSnapshotOnlyJobInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmSnapshotJob")]
        public async Task<IActionResult> GetVmSnapshotJob(Guid vmSnapshotOnlyJobUid)
        {
            // Same one-row lookup as for VM copy jobs, but the filter names
            // VmSnapshotOnlyJobInfo.VmSnapshotOnlyJobUid, so the property must exist on the info
            // type the manager filters.
            var query = new SortAndFindQuery(offset: 0, limit: 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Invariant,
                    Operation = Operation.Equal,
                    Property = nameof(VmSnapshotOnlyJobInfo.VmSnapshotOnlyJobUid),
                    Value = vmSnapshotOnlyJobUid,
                }
            };

            // The snapshot-only list method serves the lookup too, so any filtering or scoping it
            // applies holds for single reads as well.
            var res = await _vbrJobsManager.GetVmSnapshotOnlyJobsAsync(query);

            // A positive total means at least one snapshot-only job matched the UID.
            if (res.TotalCount > 0)
            {
                // With a limit of 1 the page holds at most the one matched job, which is what
                // SingleOrDefault needs to avoid throwing.
                return Ok(res.Items.SingleOrDefault());
            }

            // No match: the missing type and UID travel in the exception to whatever handles it.
            throw new ObjectNotFoundException(typeof(VmSnapshotOnlyJobInfo), vmSnapshotOnlyJobUid);
        }

        /// <summary>
        /// Get a list of VM CDP policies.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("cdpPolicies")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(Page<CdpPolicyInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetCdpPolicies")]
        public async Task<IActionResult> GetCdpPolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            // Lists CDP policies by passing the converted query straight to the manager; no extra
            // filter is added here.
            var res = await _vbrJobsManager.GetCdpPoliciesAsync(query.ToQuery());
            // Returns the manager's page as the response body.
            return Ok(res);
        }

        /// <summary>
        /// Get VM CDP policy by UID.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("cdpPolicies/{cdpPolicyUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(CdpPolicyInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetCdpPolicy")]
        public async Task<IActionResult> GetCdpPolicy(Guid cdpPolicyUid)
        {
            // Filters on CdpPolicyInfo.CdpPolicyUid with invariant collation and equality,
            // requesting only the first row.
            var query = new SortAndFindQuery(offset: 0, limit: 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Invariant,
                    Operation = Operation.Equal,
                    Property = nameof(CdpPolicyInfo.CdpPolicyUid),
                    Value = cdpPolicyUid,
                }
            };

            // Reuses GetCdpPoliciesAsync so single and list reads go through one path in the
            // manager.
            var res = await _vbrJobsManager.GetCdpPoliciesAsync(query);

            // Checks the overall match count rather than the page's item count.
            if (res.TotalCount > 0)
            {
                // Unwraps the single policy from the page so the body is a CdpPolicyInfo, not a
                // Page.
                return Ok(res.Items.SingleOrDefault());
            }

            // Thrown when no policy has this UID.
            throw new ObjectNotFoundException(typeof(CdpPolicyInfo), cdpPolicyUid);
        }

        /// <summary>
        /// Get a list of file to tape jobs.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileToTapeJobs")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(Page<FileToTapeJobInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetFileToTapeJobs")]
        public async Task<IActionResult> GetFileToTapeJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // The list action forwards the converted query to GetFileToTapeJobsAsync with no extra
            // filter.
            var res = await _vbrJobsManager.GetFileToTapeJobsAsync(query.ToQuery());
            // The resulting page is returned as is.
            return Ok(res);
        }

        /// <summary>
        /// Get file to tape job by UID.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileToTapeJobs/{fileToTapeJobUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(FileToTapeJobInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetFileToTapeJob")]
        public async Task<IActionResult> GetFileToTapeJob(Guid fileToTapeJobUid)
        {
            // One-row query keyed on FileToTapeJobInfo.FileToTapeJobUid; changing the property
            // name here without the manager knowing it would break the filter.
            var query = new SortAndFindQuery(offset: 0, limit: 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Invariant,
                    Operation = Operation.Equal,
                    Property = nameof(FileToTapeJobInfo.FileToTapeJobUid),
                    Value = fileToTapeJobUid,
                }
            };

            // Calls the same manager method as the file to tape list action.
            var res = await _vbrJobsManager.GetFileToTapeJobsAsync(query);

            // Any positive total means the UID matched.
            if (res.TotalCount > 0)
            {
                // Returns the lone item; SingleOrDefault throws if the page ever holds more than
                // one.
                return Ok(res.Items.SingleOrDefault());
            }

            // No file to tape job matched the UID.
            throw new ObjectNotFoundException(typeof(FileToTapeJobInfo), fileToTapeJobUid);
        }

        /// <summary>
        /// Get a list of file to object storage jobs.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileCopyJobs")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(Page<FileCopyJobInfo>))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetFileCopyJobs")]
        public async Task<IActionResult> GetFileCopyJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // Lists file copy jobs, which the summary describes as file to object storage jobs, by
            // forwarding the converted query.
            var res = await _vbrJobsManager.GetFileCopyJobsAsync(query.ToQuery());
            // Sends back the page unchanged.
            return Ok(res);
        }

        /// <summary>
        /// Get file to object storage job by UID.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileCopyJobs/{fileCopyJobUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoRestApiReporter,
            AccessTokenRole.CylenoRestApiOperator,
            AccessTokenRole.CylenoRestApiPortalAdministrator,
            AccessTokenRole.CylenoRestApiVSPCompanyAdmin
        )]
        [AllowLicense(reason: "Cyleno ONE REST API is available in the full version only", LicenseType.MelneRio)]
        [SwaggerResponse((int)HttpStatusCode.OK, "Success", typeof(FileCopyJobInfo))]
        [SwaggerResponse((int)HttpStatusCode.Forbidden)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetFileCopyJob")]
        public async Task<IActionResult> GetFileCopyJob(Guid fileCopyJobUid)
        {
            // Same single-record pattern, filtering on FileCopyJobInfo.FileCopyJobUid with offset
            // 0 and limit 1.
            var query = new SortAndFindQuery(offset: 0, limit: 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Invariant,
                    Operation = Operation.Equal,
                    Property = nameof(FileCopyJobInfo.FileCopyJobUid),
                    Value = fileCopyJobUid,
                }
            };

            // Reuses GetFileCopyJobsAsync with the UID filter instead of a separate by-id call.
            var res = await _vbrJobsManager.GetFileCopyJobsAsync(query);

            // Branches on the total match count for the UID filter.
            if (res.TotalCount > 0)
            {
                // Returns the one file copy job from the page.
                return Ok(res.Items.SingleOrDefault());
            }

            // Ends the lookup with ObjectNotFoundException naming FileCopyJobInfo and the UID when
            // nothing matched.
            throw new ObjectNotFoundException(typeof(FileCopyJobInfo), fileCopyJobUid);
        }
    }
}
