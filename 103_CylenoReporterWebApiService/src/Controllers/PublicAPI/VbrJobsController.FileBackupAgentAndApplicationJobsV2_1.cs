/*
 * Serves the version 2.1 public REST endpoints for file backup jobs, agent backup jobs, agent
 * policies with their child jobs, application backup jobs and application transaction log backup
 * jobs, all as one part of a partial controller. Each list endpoint turns its optional
 * query-string model into a sort-and-find query with ToQuery and returns the manager's page as is.
 * Each single-item endpoint builds its own query with an equality filter on the entity's uid
 * property and calls the same manager method as the matching list endpoint. A single-item endpoint
 * returns the one item when the page's TotalCount is above zero, and throws
 * ObjectNotFoundException otherwise.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Enums;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions;
using System.Linq;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    public partial class VbrJobsController : BaseController
    {
        /// <summary>
        /// Every action here carries the same four AllowRoles roles and the same Full AllowLicense
        /// requirement, so a change to access rules must be repeated on each action to keep the
        /// endpoints consistent.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileBackupJobs")]
        [ActionName(nameof(GetFileBackupJobs))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<FileBackupJobInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetFileBackupJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // Sorting, filtering and paging all come from the caller's query-string model; the
            // controller adds no restriction of its own and returns the page object directly as
            // the 200 body.
            var data = await this._vbrJobsManager.GetFileBackupJobsAsync(query.ToQuery());
            return Ok(data);
        }
        /// <summary>
        /// The guid route constraint makes this action match only when the segment after
        /// fileBackupJobs parses as a Guid; any other segment does not reach this method.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("fileBackupJobs/{fileBackupJobUid:guid}")]
        [ActionName(nameof(GetFileBackupJob))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(FileBackupJobInfo))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetFileBackupJob(Guid fileBackupJobUid)
        {
            // A fixed query replaces any caller input: the filter asks for rows whose
            // FileBackupJobUid equals the route value, and the (0, 1) construction limits the
            // request to a single record.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.InvariantCultureIgnoreCase,
                    Operation = Operation.Equal,
                    Property = "FileBackupJobUid",
                    Value = fileBackupJobUid
                }
            };
            // Reusing the list method means the single-item lookup follows the same data path as
            // the list endpoint, so both endpoints return the same shape for a job.
            IPage<FileBackupJobInfo, object> data = await _vbrJobsManager.GetFileBackupJobsAsync(query);
            // TotalCount, not the item list, decides between success and the not-found exception,
            // so a zero count always ends in ObjectNotFoundException.
            if (data.TotalCount > 0)
            {
                // SingleOrDefault returns null for an empty Items list and throws
                // InvalidOperationException if the page holds more than one item.
                return Ok(data.Items.SingleOrDefault());
            }
            // The exception carries both the entity type and the requested uid; turning it into an
            // HTTP response is left to whatever handles exceptions outside this controller.
            throw new ObjectNotFoundException(typeof(FileBackupJobInfo), fileBackupJobUid);
        }

        /// <summary>
        /// Agent backup jobs follow the same list-then-lookup pair as file backup jobs, differing
        /// only in the route, the info type and the manager method.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("agentBackupJobs")]
        [ActionName(nameof(GetAgentBackupJobs))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<AgentBackupJobInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetAgentBackupJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // A null or empty query model goes straight into ToQuery; its result decides which
            // page is returned.
            var data = await this._vbrJobsManager.GetAgentBackupJobsAsync(query.ToQuery());
            return Ok(data);
        }
        /// <summary>
        /// Non-Guid segments such as text names do not match this route because of the guid
        /// constraint.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("agentBackupJobs/{agentBackupJobUid:guid}")]
        [ActionName(nameof(GetAgentBackupJob))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(AgentBackupJobInfo))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetAgentBackupJob(Guid agentBackupJobUid)
        {
            // The filter property name must match the uid property that the manager's agent job
            // query understands; renaming it on one side alone would stop the lookup from matching
            // anything.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.InvariantCultureIgnoreCase,
                    Operation = Operation.Equal,
                    Property = "AgentBackupJobUid",
                    Value = agentBackupJobUid
                }
            };
            IPage<AgentBackupJobInfo, object> data = await _vbrJobsManager.GetAgentBackupJobsAsync(query);
            // When no agent job matches, TotalCount is 0 and control falls through to the throw
            // below.
            if (data.TotalCount > 0)
            {
                return Ok(data.Items.SingleOrDefault());
            }
            throw new ObjectNotFoundException(typeof(AgentBackupJobInfo), agentBackupJobUid);
        }

        /// <summary>
        /// Agent policies are listed through their own manager method, separate from the agent
        /// backup job list above.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("agentPolicies")]
        [ActionName(nameof(GetAgentPolicies))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<AgentPolicyInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetAgentPolicies([FromQuery] SortAndFindQueryModel query = null)
        {
            var data = await this._vbrJobsManager.GetAgentPoliciesAsync(query.ToQuery());
            return Ok(data);
        }
        /// <summary>
        /// The policy uid comes from the route and is used only to build the filter below.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("agentPolicies/{agentPolicyUid:guid}")]
        [ActionName(nameof(GetAgentPolicy))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(AgentPolicyInfo))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetAgentPolicy(Guid agentPolicyUid)
        {
            // The same single-record filter pattern as the job lookups, here matched on
            // AgentPolicyUid.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.InvariantCultureIgnoreCase,
                    Operation = Operation.Equal,
                    Property = "AgentPolicyUid",
                    Value = agentPolicyUid
                }
            };
            IPage<AgentPolicyInfo, object> data = await _vbrJobsManager.GetAgentPoliciesAsync(query);
            if (data.TotalCount > 0)
            {
                return Ok(data.Items.SingleOrDefault());
            }
            // A policy uid with no match ends here, with the policy info type named in the
            // exception.
            throw new ObjectNotFoundException(typeof(AgentPolicyInfo), agentPolicyUid);
        }

        /// <summary>
        /// Child jobs are addressed under a policy route, so the policy uid and the caller's query
        /// travel to the manager as two separate arguments.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("agentPolicies/{agentPolicyUid:guid}/childJobs")]
        [ActionName(nameof(GetAgentPolicyChildJobs))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<AgentPolicyChildJobInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetAgentPolicyChildJobs(Guid agentPolicyUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The controller makes no lookup of the policy before this call; whether the uid
            // exists is left entirely to the manager's child-job query.
            var data = await this._vbrJobsManager.GetAgentPolicyChildJobsAsync(agentPolicyUid, query.ToQuery());
            return Ok(data);
        }

        /// <summary>
        /// Application backup jobs share the applicationBackupJobs route prefix with the log-job
        /// list further down.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applicationBackupJobs")]
        [ActionName(nameof(GetApplicationBackupJobs))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<ApplicationBackupJobInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetApplicationBackupJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            var data = await this._vbrJobsManager.GetApplicationBackupJobsAsync(query.ToQuery());
            return Ok(data);
        }
        /// <summary>
        /// The guid constraint here keeps this route apart from applicationBackupJobs/logJobs: the
        /// segment "logJobs" is not a Guid, so that request reaches
        /// GetApplicationTransactionLogBackupJobs and not this action.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applicationBackupJobs/{applicationBackupJobUid:guid}")]
        [ActionName(nameof(GetApplicationBackupJob))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(ApplicationBackupJobInfo))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetApplicationBackupJob(Guid applicationBackupJobUid)
        {
            // The filter targets ApplicationBackupJobUid; the (0, 1) construction again limits the
            // result to a single record.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.InvariantCultureIgnoreCase,
                    Operation = Operation.Equal,
                    Property = "ApplicationBackupJobUid",
                    Value = applicationBackupJobUid
                }
            };
            IPage<ApplicationBackupJobInfo, object> data = await _vbrJobsManager.GetApplicationBackupJobsAsync(query);
            if (data.TotalCount > 0)
            {
                return Ok(data.Items.SingleOrDefault());
            }
            // Reached only when the application job query reports a TotalCount of 0.
            throw new ObjectNotFoundException(typeof(ApplicationBackupJobInfo), applicationBackupJobUid);
        }

        /// <summary>
        /// Transaction log backup jobs have only a list endpoint in this part; no single-item
        /// lookup by uid is declared for them here.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("applicationBackupJobs/logJobs")]
        [ActionName(nameof(GetApplicationTransactionLogBackupJobs))]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [SwaggerResponse(200, "Success", typeof(Page<ApplicationTransactionLogBackupJobInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(MelneRio.Enums.AccessTokenRole.PortalUserReadonly,
            MelneRio.Enums.AccessTokenRole.PortalUserModification,
            MelneRio.Enums.AccessTokenRole.PortalAdministrator,
            MelneRio.Enums.AccessTokenRole.PublicApiUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        public async Task<IActionResult> GetApplicationTransactionLogBackupJobs([FromQuery] SortAndFindQueryModel query = null)
        {
            // As with the other lists, the caller's query model alone drives filtering and paging
            // of the log job page returned to the client.
            var data = await this._vbrJobsManager.GetApplicationTransactionLogBackupJobsAsync(query.ToQuery());
            return Ok(data);
        }
    }
}
