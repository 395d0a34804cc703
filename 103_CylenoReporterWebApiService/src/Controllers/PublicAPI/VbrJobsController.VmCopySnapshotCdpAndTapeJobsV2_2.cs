/*
 * Serves read-only HTTP GET endpoints, mapped to API versions 2.2 and 2.3, that list or fetch VM
 * copy jobs, VM snapshot-only jobs, CDP policies, file-to-tape jobs and object-to-tape jobs. Each
 * list action turns the bound SortAndFindQueryModel into a query with ToQuery, hands it to the
 * matching method on the shared _vbrJobsManager field and wraps the returned page in Ok. Each
 * by-ID action builds its own equality filter on the type's UID property and calls that same list
 * method. It returns the single match, or throws ObjectNotFoundException when nothing matched.
 * Callers need one of four access-token roles and a full license, as the AllowRoles and
 * AllowLicense attributes declare.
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
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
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
    /// Cyleno Backup & Replication jobs
    /// </summary>
    public partial class VbrJobsController : BaseController
    {
        /// <summary>
        /// Get list of all configured VM copy jobs
        /// </summary>
        /// <param name="query">SortAndFindQuery model</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vmCopyJobs")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<VmCopyJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmCopyJobs")]
        public async Task<IActionResult> GetVmCopyJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query parameter defaults to null when no query string is bound, and it goes to
            // ToQuery unchanged, so ToQuery decides what an absent model becomes. The sorting,
            // filtering and paging it carries are applied by the manager, not by this action.
            var items = await _vbrJobsManager.GetVmCopyJobsAsync2(query.ToQuery());
            // Ok returns the whole page object from the manager, so callers get TotalCount along
            // with Items, as the Page<VmCopyJobInfo2> Swagger response declares.
            return Ok(items);
        }
        
        /// <summary>
        /// Get a VM copy job by ID
        /// </summary>
        /// <param name="vmCopyJobUid">Job ID</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vmCopyJobs/{vmCopyJobUid:guid}")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(VmCopyJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmCopyJob")]
        public async Task<IActionResult> GetVmCopyJob2(Guid vmCopyJobUid)
        {
            // The lookup reuses the list method with a filter instead of a dedicated by-ID call.
            // The filter's Property is taken with nameof, so renaming VmCopyJobUid on
            // VmCopyJobInfo2 keeps the filter pointing at the same property. The constructor
            // receives the arguments 0 and 1.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = nameof(VmCopyJobInfo2.VmCopyJobUid),
                    Value = vmCopyJobUid,
                    Collation = Cyleno.Reporter.SortAndFind.Abstractions.Enums.Collation.CaseInsensitive,
                }
            };

            // This call goes to the same manager method as GetVmCopyJobs2, so any change to how
            // that method filters also changes this lookup.
            var page = await _vbrJobsManager.GetVmCopyJobsAsync2(query);
            // The manager's TotalCount decides whether the job was found, not the number of
            // entries in Items. For example, a GUID with no matching job gives TotalCount 0 and
            // takes the exception branch.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault returns null for an empty Items and throws
                // InvalidOperationException if Items holds more than one entry.
                return Ok(page.Items.SingleOrDefault());
            }
            else
            {
                // Throwing instead of returning a result leaves the HTTP response for a missing
                // job to whatever handles ObjectNotFoundException. The exception carries the info
                // type and the requested GUID.
                throw new ObjectNotFoundException(typeof(VmCopyJobInfo2), vmCopyJobUid);
            }
        }
        
        /// <summary>
        /// Get a list of all configured VM snapshot only jobs
        /// </summary>
        /// <param name="query">SortAndFindQuery model</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vmSnapshotOnlyJobs")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<VmSnapshotOnlyJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmSnapshotJobs")]
        public async Task<IActionResult> GetVmSnapshotJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // This is the same list pattern as the VM copy jobs, but it calls the manager's
            // snapshot-only method, and the Swagger contract is Page<VmSnapshotOnlyJobInfo2>.
            var items = await _vbrJobsManager.GetVmSnapshotOnlyJobsAsync2(query.ToQuery());
            // The page is returned unchanged, with its TotalCount and Items.
            return Ok(items);
        }

        /// <summary>
        /// Get a VM snapshot only job by ID
        /// </summary>
        /// <param name="vmSnapshotOnlyJobUid">Job ID</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("vmSnapshotOnlyJobs/{vmSnapshotOnlyJobUid:guid}")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(VmSnapshotOnlyJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmSnapshotJob")]
        public async Task<IActionResult> GetVmSnapshotJob2(Guid vmSnapshotOnlyJobUid)
        {
            // The filter targets VmSnapshotOnlyJobUid through nameof, so it follows any rename of
            // that property. The route constraint {vmSnapshotOnlyJobUid:guid} means only
            // well-formed GUIDs reach this action.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = nameof(VmSnapshotOnlyJobInfo2.VmSnapshotOnlyJobUid),
                    Value = vmSnapshotOnlyJobUid,
                    Collation = Cyleno.Reporter.SortAndFind.Abstractions.Enums.Collation.CaseInsensitive,
                }
            };

            // This shares the manager method with GetVmSnapshotJobs2, so filter support for
            // VmSnapshotOnlyJobUid must exist there for this lookup to work.
            var page = await _vbrJobsManager.GetVmSnapshotOnlyJobsAsync2(query);
            // A TotalCount of zero is the only condition for not-found. A positive count goes on
            // to return the item.
            if (page.TotalCount > 0)
            {
                // If the count is positive but Items is empty, SingleOrDefault yields null, and Ok
                // then returns a null body.
                return Ok(page.Items.SingleOrDefault());
            }
            else
            {
                // The exception records VmSnapshotOnlyJobInfo2 and the requested ID for whatever
                // code turns it into a response.
                throw new ObjectNotFoundException(typeof(VmSnapshotOnlyJobInfo2), vmSnapshotOnlyJobUid);
            }
        }

        /// <summary>
        /// Get a list of all configured CDP policies
        /// </summary>
        /// <param name="query">SortAndFindQuery model</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cdpPolicies")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<CdpPolicyInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetCdpPolicies")]
        public async Task<IActionResult> GetCdpPolicies2([FromQuery] SortAndFindQueryModel query = null)
        {
            // CDP policies are listed through GetCdpPoliciesAsync2 with the converted query. The
            // response type is Page<CdpPolicyInfo2>.
            var items = await _vbrJobsManager.GetCdpPoliciesAsync2(query.ToQuery());
            // The page passes through as is.
            return Ok(items);
        }

        /// <summary>
        /// Get a CDP policy by ID
        /// </summary>
        /// <param name="cdpPolicyUid">Job ID</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cdpPolicies/{cdpPolicyUid:guid}")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(CdpPolicyInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetCdpPolicy")]
        public async Task<IActionResult> GetCdpPolicy2(Guid cdpPolicyUid)
        {
            // The equality filter uses CdpPolicyUid, taken with nameof from CdpPolicyInfo2, with
            // the route GUID as its value and CaseInsensitive collation, the same settings as the
            // other by-ID lookups.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = nameof(CdpPolicyInfo2.CdpPolicyUid),
                    Value = cdpPolicyUid,
                    Collation = Cyleno.Reporter.SortAndFind.Abstractions.Enums.Collation.CaseInsensitive,
                }
            };

            // The lookup goes through the same manager method as the CDP policy list.
            var page = await _vbrJobsManager.GetCdpPoliciesAsync2(query);
            // The result is found only when the manager reports at least one match.
            if (page.TotalCount > 0)
            {
                // At most one policy is expected here. SingleOrDefault throws if Items holds more
                // than one entry.
                return Ok(page.Items.SingleOrDefault());
            }
            else
            {
                // Not-found is reported by exception with the CdpPolicyInfo2 type and the
                // requested GUID.
                throw new ObjectNotFoundException(typeof(CdpPolicyInfo2), cdpPolicyUid);
            }
        }

        /// <summary>
        /// Get a list of all configured file backup to tape jobs
        /// </summary>
        /// <param name="query">SortAndFindQuery model</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("fileToTapeJobs")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<FileToTapeJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetFileToTapeJobs")]
        public async Task<IActionResult> GetFileToTapeJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // File-to-tape jobs follow the same list flow, through GetFileToTapeJobsAsync2, and
            // return Page<FileToTapeJobInfo2>.
            var items = await _vbrJobsManager.GetFileToTapeJobsAsync2(query.ToQuery());
            // The page goes back to the caller unchanged.
            return Ok(items);
        }

        /// <summary>
        /// Get a file backup to tape job by ID
        /// </summary>
        /// <param name="fileToTapeJobUid">Job ID</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("fileToTapeJobs/{fileToTapeJobUid:guid}")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(FileToTapeJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetFileToTapeJob")]
        public async Task<IActionResult> GetFileToTapeJob2(Guid fileToTapeJobUid)
        {
            // The filter matches on FileToTapeJobUid with the route GUID, built the same way as
            // the other three by-ID actions, so a change to one of them may need to be repeated in
            // the others.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = nameof(FileToTapeJobInfo2.FileToTapeJobUid),
                    Value = fileToTapeJobUid,
                    Collation = Cyleno.Reporter.SortAndFind.Abstractions.Enums.Collation.CaseInsensitive,
                }
            };

            // The call is the same as the one behind the file-to-tape list endpoint, now with the
            // single-ID filter.
            var page = await _vbrJobsManager.GetFileToTapeJobsAsync2(query);
            // A TotalCount of zero sends the request to the exception branch.
            if (page.TotalCount > 0)
            {
                // The single matching job, or null when Items is empty, is returned with Ok.
                return Ok(page.Items.SingleOrDefault());
            }
            else
            {
                // The exception names FileToTapeJobInfo2 and carries the GUID that was not found.
                throw new ObjectNotFoundException(typeof(FileToTapeJobInfo2), fileToTapeJobUid);
            }
        }
        
        /// <summary>
        /// Get a list of all configured object to tape jobs
        /// </summary>
        /// <param name="query">SortAndFindQuery model</param>
        /// <returns></returns>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectToTapeJobs")]
        [AllowRoles(AccessTokenRole.PublicAPIReader, AccessTokenRole.PublicAPIReaderAndTriggerJobs, AccessTokenRole.PublicAPIReaderAndTriggerJobsAndObjectRecovery, AccessTokenRole.One1006VisualizationView)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<ObjectToTapeJobInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation (Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetObjectToTapeJobs")]
        public async Task<IActionResult> GetObjectToTapeJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // Unlike the other list actions, this one calls GetObjectToTapeJobsAsync and declares
            // Page<ObjectToTapeJobInfo>, the type names without the 2 suffix. No matching by-ID
            // action exists for object-to-tape jobs.
            var items = await _vbrJobsManager.GetObjectToTapeJobsAsync(query.ToQuery());
            // The page is returned as the manager produced it.
            return Ok(items);
        }
    }
}
