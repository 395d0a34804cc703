/*
 * Serves read-only GET endpoints for object-to-tape jobs, file copy jobs, file backup jobs, agent
 * backup jobs and agent policies, each mapped to API versions 2.2 and 2.3, open to the same four
 * roles and gated by a paid license. List actions convert the bound query model with ToQuery, pass
 * it to the matching _vbrJobsManager method and return the resulting page unchanged. Single-item
 * actions build their own equality filter on a UID property and call the same manager method as
 * the list action. They then either return the one match or throw a not-found exception.
 * Object-to-tape jobs have only the single-item action here.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Configuration;
using Cyleno.Reporter.Shared.Infos.Authorization;
using Cyleno.Reporter.WebApiService.Filters;
using MelneRio.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Controller containing REST entry points for Cyleno Backup & Replication jobs
    /// </summary>
    public partial class VbrJobsController: BaseController
    {

#region Public REST APIs

        /// <summary>
        /// Gets information about object to tape job with given UID.
        /// </summary>
        /// <param name="objectToTapeJobUid">Object to tape job UID</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectToTapeJobs/{objectToTapeJobUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetObjectToTapeJob")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Shared.Infos.PublicAPI.VbrJobs.ObjectToTapeJobInfo))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetObjectToTapeJob(Guid objectToTapeJobUid)
        {
            // The filter names its property by the string "ObjectToTapeJobUid", so that text must
            // match what the manager's query handling expects. Collation.None fits because a GUID
            // is compared as a value, not as text. The constructor arguments 0 and 1 go with a
            // lookup that expects a single job.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = "ObjectToTapeJobUid",
                    Value = objectToTapeJobUid,
                    Collation = Collation.None
                }
            };
            // The lookup goes through the ordinary paged list method, so the returned object has
            // the same shape as an item in an object-to-tape job page.
            var pageInfo = await _vbrJobsManager.GetObjectToTapeJobsAsync(query);

            // TotalCount, not Items, decides between found and not found. For example, TotalCount
            // 1 with one item returns that item, and TotalCount 0 falls through to the throw.
            // SingleOrDefault throws InvalidOperationException if Items holds two or more entries,
            // and yields null if Items is empty.
            if (pageInfo.TotalCount > 0)
                return Ok(pageInfo.Items.SingleOrDefault());

            // Not found is signalled by an exception carrying the info type, the requested UID and
            // status 404, with no inner exception. This action never returns a not-found result
            // itself.
            throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.VbrJobs.ObjectToTapeJobInfo), objectToTapeJobUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Gets an collection of file copy jobs.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("fileCopyJobs")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetFileCopyJobs")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<Shared.Infos.PublicAPI.VbrJobs.FileCopyJobInfo2>))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetFileCopyJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // Paging, sorting and filtering all come from the query-string model through ToQuery.
            // This action adds no filter of its own.
            var fileCopyJobsPageInfo = await _vbrJobsManager.GetFileCopyJobsAsync2(query.ToQuery());
            // Ok wraps the whole page object, so callers receive it exactly as the manager built
            // it, including TotalCount and Items.
            return Ok(fileCopyJobsPageInfo);
        }

        /// <summary>
        /// Gets information about file copy job with given UID.
        /// </summary>
        /// <param name="fileCopyJobUid">File copy job UID</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("fileCopyJobs/{fileCopyJobUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetFileCopyJob")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Shared.Infos.PublicAPI.VbrJobs.FileCopyJobInfo2))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetFileCopyJob2(Guid fileCopyJobUid)
        {
            // Same pattern as the object-to-tape lookup, but the string "FileCopyJobUid" must name
            // the UID property that the file copy query understands.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = "FileCopyJobUid",
                    Value = fileCopyJobUid,
                    Collation = Collation.None
                }
            };
            // Calls GetFileCopyJobsAsync2, the same method the file copy list action uses, so
            // single and list responses share the FileCopyJobInfo2 shape.
            var pageInfo = await _vbrJobsManager.GetFileCopyJobsAsync2(query);

            // A TotalCount above zero leads to SingleOrDefault on Items. Two or more items make it
            // throw, and an empty Items gives null.
            if (pageInfo.TotalCount > 0)
                return Ok(pageInfo.Items.SingleOrDefault());

            // The exception names FileCopyJobInfo2 and the requested UID, and carries status 404.
            throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.VbrJobs.FileCopyJobInfo2), fileCopyJobUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Gets an collection of file backup jobs.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("fileBackupJobs")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetFileBackupJobs")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<Shared.Infos.PublicAPI.VbrJobs.FileBackupJobInfo2>))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetFileBackupJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query model becomes a query through ToQuery, and the manager's file backup
            // method applies it unchanged by this action.
            var fileBackupJobsPageInfo = await _vbrJobsManager.GetFileBackupJobsAsync2(query.ToQuery());
            // The page goes back as returned, so its TotalCount reflects the manager's count for
            // the given filter.
            return Ok(fileBackupJobsPageInfo);
        }

        /// <summary>
        /// Gets information about file backup job with given UID.
        /// </summary>
        /// <param name="fileBackupJobUid">Backup job UID</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("fileBackupJobs/{fileBackupJobUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetFileBackupJob")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Shared.Infos.PublicAPI.VbrJobs.FileBackupJobInfo2))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetFileBackupJob2(Guid fileBackupJobUid)
        {
            // Equality filter on the string property name "FileBackupJobUid". With Collation.None
            // the GUID route value is matched as a value.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = "FileBackupJobUid",
                    Value = fileBackupJobUid,
                    Collation = Collation.None
                }
            };
            // The single-item lookup reuses the list method GetFileBackupJobsAsync2 rather than a
            // dedicated per-UID call.
            var pageInfo = await _vbrJobsManager.GetFileBackupJobsAsync2(query);

            // Only a positive TotalCount counts as found. For example, TotalCount 0 skips this
            // return and reaches the throw below.
            if (pageInfo.TotalCount > 0)
                return Ok(pageInfo.Items.SingleOrDefault());

            // Uses the 404 status with FileBackupJobInfo2 as the reported type, matching the type
            // declared in this action's SwaggerResponse.
            throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.VbrJobs.FileBackupJobInfo2), fileBackupJobUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Gets an collection of agent backup jobs.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("agentBackupJobs")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetAgentBackupJobs")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<Shared.Infos.PublicAPI.VbrJobs.AgentBackupJobInfo2>))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetAgentBackupJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // Agent backup jobs are listed through GetAgentBackupJobsAsync2 with the query
            // converted by ToQuery. No role-based filtering happens in this action beyond the
            // attributes.
            var agentBackupJobsPageInfo = await _vbrJobsManager.GetAgentBackupJobsAsync2(query.ToQuery());
            // Returns the page object unchanged under status 200.
            return Ok(agentBackupJobsPageInfo);
        }

        /// <summary>
        /// Gets information about agent backup job with given UID.
        /// </summary>
        /// <param name="agentBackupJobUid">Backup job UID</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("agentBackupJobs/{agentBackupJobUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetAgentBackupJob")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Shared.Infos.PublicAPI.VbrJobs.AgentBackupJobInfo2))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetAgentBackupJob2(Guid agentBackupJobUid)
        {
            // The property string "AgentBackupJobUid" must name the UID field that the agent
            // backup job query recognizes. A misspelling here affects only this lookup, not the
            // list action.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = "AgentBackupJobUid",
                    Value = agentBackupJobUid,
                    Collation = Collation.None
                }
            };
            // Shares GetAgentBackupJobsAsync2 with the list action, so both return
            // AgentBackupJobInfo2 items.
            var pageInfo = await _vbrJobsManager.GetAgentBackupJobsAsync2(query);

            // TotalCount above zero returns the single item. SingleOrDefault throws when Items has
            // more than one entry.
            if (pageInfo.TotalCount > 0)
                return Ok(pageInfo.Items.SingleOrDefault());

            // Not-found case for agent backup jobs: the exception reports AgentBackupJobInfo2, the
            // UID and 404.
            throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.VbrJobs.AgentBackupJobInfo2), agentBackupJobUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Gets an collection of agent policies.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("agentPolicies")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetAgentPolicies")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<Shared.Infos.PublicAPI.VbrJobs.AgentPolicyInfo2>))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetAgentPolicies2([FromQuery] SortAndFindQueryModel query = null)
        {
            // Agent policies use the same list pattern as the job endpoints, converting the query
            // model with ToQuery before calling GetAgentPoliciesAsync2.
            var agentPoliciesPageInfo = await _vbrJobsManager.GetAgentPoliciesAsync2(query.ToQuery());
            // The page returned by the manager is passed to Ok as is.
            return Ok(agentPoliciesPageInfo);
        }

        /// <summary>
        /// Gets information about agent policy with given UID.
        /// </summary>
        /// <param name="agentPolicyUid">Agent policy UID</param>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("agentPolicies/{agentPolicyUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Reporter, AccessTokenRole.TenantReporter)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Paid)]
        [ActionName("GetAgentPolicy")]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Shared.Infos.PublicAPI.VbrJobs.AgentPolicyInfo2))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetAgentPolicy2(Guid agentPolicyUid)
        {
            // Builds a one-condition equality filter on "AgentPolicyUid". The string must name the
            // policy UID property as the policy query handling expects it.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Operation = Operation.Equal,
                    Property = "AgentPolicyUid",
                    Value = agentPolicyUid,
                    Collation = Collation.None
                }
            };
            // Policy lookup by UID goes through the same paged method as the policy list.
            var pageInfo = await _vbrJobsManager.GetAgentPoliciesAsync2(query);

            // As in the other single-item actions, a positive TotalCount returns the lone item,
            // and zero falls through to the exception.
            if (pageInfo.TotalCount > 0)
                return Ok(pageInfo.Items.SingleOrDefault());

            // The exception reports AgentPolicyInfo2 and the requested UID with status 404, so a
            // missing policy never reaches Ok.
            throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.VbrJobs.AgentPolicyInfo2), agentPolicyUid, StatusCodes.Status404NotFound, null);
        }
#endregion
    }
}
