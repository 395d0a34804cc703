using System;
using System.Linq;
using System.Threading.Tasks;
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
    public partial class VbrJobsController : BaseController
    {
        // GET: /publicApi/vbrJobs/agentPolicies/{agentPolicyUid}/childJobs
        /// <summary>
        /// Returns child jobs of a specific Cyleno Agent policy (v2.2 and later)
        /// </summary>
        /// <remarks>Returns child jobs of a specific Cyleno Agent backup policy</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <responseHeader name="X-RestService-Object-Count" type="Int32">Only in APIv2. Shows the total number of objects. This header may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <responseHeader name="X-RestService-Page-Next" type="String">In GET requests returning multiple items only (APIv2). The absolute URL of the next page. This header is not guaranteed to be returned in all usages. It may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("agentPolicies/{agentPolicyUid:guid}/childJobs")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<AgentPolicyChildJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetAgentPolicyChildJobs))]
        public async Task<IActionResult> GetAgentPolicyChildJobs2(Guid agentPolicyUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The route constraint :guid means only well-formed Guids reach this action. Any other
            // segment fails routing before the action runs. Sorting, filtering and paging all come
            // from the optional query model, which is converted with ToQuery and passed on
            // unchanged.
            var totalObjects = await _vbrJobsManager.GetAgentPolicyChildJobsAsync2(agentPolicyUid, query.ToQuery());
            // The whole page object from the call is returned as the body. Swagger advertises
            // Page<AgentPolicyChildJobInfo2> for it.
            return Ok(totalObjects);
        }

        // GET: /publicApi/vbrJobs/applicationBackupJobs/
        /// <summary>
        /// Returns Cyleno Backup Application jobs (v2.2 and later)
        /// </summary>
        /// <remarks>Returns Cyleno Backup application jobs</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <responseHeader name="X-RestService-Object-Count" type="Int32">Only in APIv2. Shows the total number of objects. This header may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <responseHeader name="X-RestService-Page-Next" type="String">In GET requests returning multiple items only (APIv2). The absolute URL of the next page. This header is not guaranteed to be returned in all usages. It may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("applicationBackupJobs")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<ApplicationBackupJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetApplicationBackupJobs))]
        public async Task<IActionResult> GetApplicationBackupJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query model is optional. Whatever ToQuery produces from it, including from an
            // absent model, decides the sort, filter and paging of the application job list.
            var totalObjects = await _vbrJobsManager.GetApplicationBackupJobsAsync2(query.ToQuery());
            return Ok(totalObjects);
        }

        // GET: /publicApi/vbrJobs/applicationBackupJobs/{applicationBackupJobUid}
        /// <summary>
        /// Returns a specific Cyleno Backup Application job (v2.2 and later)
        /// </summary>
        /// <remarks>Returns a specific Cyleno Backup application job</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <returns>A single Cyleno Backup application job</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("applicationBackupJobs/{applicationBackupJobUid:guid}")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(ApplicationBackupJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetApplicationBackupJob))]
        public async Task<IActionResult> GetApplicationBackupJob2(Guid applicationBackupJobUid)
        {
            // The page starts at offset 0 and holds at most one item, so the call never fetches
            // more than one row. The SingleOrDefault call below therefore sees either an empty
            // page or a page with exactly one job.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = Collation.None,
                    Operation = Operation.EQ,
                    Property = nameof(ApplicationBackupJobInfo2.ApplicationBackupJobUid),
                    Value = applicationBackupJobUid
                }
            };

            // The constructed equality query goes to the same call the application job list
            // endpoint uses, so both routes see the same data and the same filtering rules.
            var jobs = await _vbrJobsManager.GetApplicationBackupJobsAsync2(query);

            if (jobs.TotalCount > 0)
            {
                // TotalCount counts every match of the filter, not just the one-item page. Using
                // it as the found test means a positive count always gives a one-item page here,
                // because the offset is 0. If the page size above grows beyond one and several
                // jobs share the identifier, SingleOrDefault throws instead of returning one of
                // them.
                return Ok(jobs.Items.SingleOrDefault());
            }
            else
            {
                // A missing identifier is reported by throwing rather than by returning NotFound
                // from the action. The response status and body therefore come from whatever
                // handles ObjectNotFoundException further up the pipeline. The type and identifier
                // passed in are what that handler has available to describe the missing object.
                throw new ObjectNotFoundException(typeof(ApplicationBackupJobInfo2), applicationBackupJobUid);
            }
        }

        // GET: /publicApi/vbrJobs/applicationBackupJobs/logJobs
        /// <summary>
        /// Enterprise only. Returns log backup jobs for Cyleno Backup Application jobs (v2.2 and later)
        /// </summary>
        /// <remarks>Returns log backup jobs for Cyleno Backup application jobs</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <responseHeader name="X-RestService-Object-Count" type="Int32">Only in APIv2. Shows the total number of objects. This header may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <responseHeader name="X-RestService-Page-Next" type="String">In GET requests returning multiple items only (APIv2). The absolute URL of the next page. This header is not guaranteed to be returned in all usages. It may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <returns>Log backup jobs for Cyleno Backup application jobs</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("applicationBackupJobs/logJobs")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<ApplicationTransactionLogBackupJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetApplicationTransactionLogBackupJobs))]
        public async Task<IActionResult> GetApplicationTransactionLogBackupJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // This lists log backup jobs across all application jobs, with the client's sort,
            // filter and paging passed through.
            var totalObjects = await _vbrJobsManager.GetApplicationTransactionLogBackupJobsAsync2(query.ToQuery());
            return Ok(totalObjects);
        }

        // GET: /publicApi/vbrJobs/applicationBackupJobs/{applicationJobUid}/logJobs
        /// <summary>
        /// Enterprise only. Returns log backup jobs for a specific Cyleno Backup Application job (v2.2 and later)
        /// </summary>
        /// <remarks>Returns log backup jobs for a specific Cyleno Backup application job</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <responseHeader name="X-RestService-Object-Count" type="Int32">Only in APIv2. Shows the total number of objects. This header may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <responseHeader name="X-RestService-Page-Next" type="String">In GET requests returning multiple items only (APIv2). The absolute URL of the next page. This header is not guaranteed to be returned in all usages. It may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <returns>Log backup jobs for a specific Cyleno Backup application job</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("applicationBackupJobs/{applicationJobUid:guid}/logJobs")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<ApplicationTransactionLogBackupJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetApplicationTransactionLogBackupJob))]
        public async Task<IActionResult> GetApplicationTransactionLogBackupJob2(Guid applicationJobUid, [FromQuery]SortAndFindQueryModel query = null)
        {
            // The parent application job Guid from the route is passed separately from the client
            // query. This keeps the listing scoped to that job whatever filter the client sends.
            // The method name is used here exactly as it is declared on the called member.
            var totalObjects = await _vbrJobsManager.GetApplicationTransactionLobBackupJobAsync2(applicationJobUid, query.ToQuery());
            return Ok(totalObjects);
        }

        // GET: /publicApi/vbrJobs/transactionLogBackupJobs
        /// <summary>
        /// Enterprise only. Returns Cyleno Backup Transaction log backup jobs (v2.2 and later)
        /// </summary>
        /// <remarks>Returns Cyleno Backup transaction log backup jobs</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <responseHeader name="X-RestService-Object-Count" type="Int32">Only in APIv2. Shows the total number of objects. This header may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <responseHeader name="X-RestService-Page-Next" type="String">In GET requests returning multiple items only (APIv2). The absolute URL of the next page. This header is not guaranteed to be returned in all usages. It may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <returns>SQL transaction log backup jobs</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("transactionLogBackupJobs")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<TransactionLogBackupJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetAllTransactionLogBackupJobs))]
        public async Task<IActionResult> GetAllTransactionLogBackupJobs2([FromQuery]SortAndFindQueryModel query = null)
        {
            // The same call also serves the single transaction log job route below, which wraps an
            // equality filter around it.
            var totalObjects = await _vbrJobsManager.GetTransactionLogBackupJobsAsync2(query.ToQuery());
            return Ok(totalObjects);
        }

        // GET: /publicApi/vbrJobs/transactionLogBackupJobs/{transactionJobUid}
        /// <summary>
        /// Enterprise only. Returns a specific Cyleno Backup Transaction log backup job (v2.2 and later)
        /// </summary>
        /// <remarks>Returns a specific Cyleno Backup transaction log backup job</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <returns>A single SQL transaction log backup job</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("transactionLogBackupJobs/{transactionJobUid:guid}")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(TransactionLogBackupJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetTransactionLogBackupJob))]
        public async Task<IActionResult> GetTransactionLogBackupJob2(Guid transactionJobUid)
        {
            // This is the same one-row lookup as the single application backup job action, applied
            // to transaction log backup jobs. Offset 0 with page size 1 keeps SingleOrDefault from
            // seeing more than one item. The single-item route reuses the list query with an
            // equality filter instead of having a separate lookup call.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = Collation.None,
                    Operation = Operation.EQ,
                    Property = nameof(TransactionLogBackupJobInfo2.TransactionJobUid),
                    Value = transactionJobUid
                }
            };

            // A one-row page is requested here, and the total count it reports is the found test.
            var jobs = await _vbrJobsManager.GetTransactionLogBackupJobsAsync2(query);

            // A count of zero means no job matched the route Guid. Any positive count returns the
            // first and only item of the one-row page.
            if (jobs.TotalCount > 0)
            {
                return Ok(jobs.Items.SingleOrDefault());
            }
            else
            {
                // Not-found is again signalled by exception. Callers of this route depend on the
                // shared exception handling to turn it into the error response.
                throw new ObjectNotFoundException(typeof(TransactionLogBackupJobInfo2), transactionJobUid);
            }
        }

        // GET: /publicApi/vbrJobs/objectStorageBackupJobs
        /// <summary>
        /// Enterprise only. Returns Cyleno Backup Object storage backup jobs (v2.2 and later)
        /// </summary>
        /// <remarks>Returns Cyleno Backup object storage backup jobs</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <responseHeader name="X-RestService-Object-Count" type="Int32">Only in APIv2. Shows the total number of objects. This header may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <responseHeader name="X-RestService-Page-Next" type="String">In GET requests returning multiple items only (APIv2). The absolute URL of the next page. This header is not guaranteed to be returned in all usages. It may not be returned in usages like streaming for performance and the client should use proper logic to detect next pages.</responseHeader>
        /// <returns>Object storage backup jobs</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("objectStorageBackupJobs")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(Page<ObjectStorageBackupJobInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetAllObjectStorageBackupJobs))]
        public async Task<IActionResult> GetAllObjectStorageBackupJobs([FromQuery]SortAndFindQueryModel query = null)
        {
            // The same call backs the single object storage job route, which sends a one-row
            // equality query through it.
            var totalObjects = await _vbrJobsManager.GetAllObjectStorageBackupJobsAsync(query.ToQuery());
            return Ok(totalObjects);
        }

        // GET: /publicApi/vbrJobs/objectStorageBackupJobs/{objectStorageJobUid}
        /// <summary>
        /// Enterprise only. Returns a specific Cyleno Backup Object storage backup job (v2.2 and later)
        /// </summary>
        /// <remarks>Returns a specific Cyleno Backup object storage backup job</remarks>
        /// <responseHeader name="X-RestService-Request-Id" type="String">An internal ID of the request that can be used to trace the event log and find the failure reason in case of errors. This header is not guaranteed to be constant and in usages requiring stable value like caching should be disregarded.</responseHeader>
        /// <returns>A single object storage backup job</returns>
        [HttpGet] [MapToApiVersion("2.2")] [MapToApiVersion("2.3")]
        [Route("objectStorageBackupJobs/{objectStorageJobUid:guid}")]
        [AllowRoles(AccessTokenRole.API_PowerUser, AccessTokenRole.API_ReadOnlyUser, AccessTokenRole.ApplicationModuleExtensionApprovedUser, AccessTokenRole.CloudTenantUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Enterprise)]
        [SwaggerResponse(200, "Success", typeof(ObjectStorageBackupJobInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup & Replication Jobs" })]
        [ActionName(nameof(GetObjectStorageBackupJob))]
        public async Task<IActionResult> GetObjectStorageBackupJob(Guid objectStorageJobUid)
        {
            // This applies the same one-row lookup pattern to object storage backup jobs. The list
            // endpoint's call is reused with a page of one starting at offset 0.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = Collation.None,
                    Operation = Operation.EQ,
                    Property = nameof(ObjectStorageBackupJobInfo.ObjectStoraBackupJobUid),
                    Value = objectStorageJobUid
                }
            };

            // The constructed one-row query goes through the list call, so visibility rules for
            // the list also apply to single-item lookups.
            var jobs = await _vbrJobsManager.GetAllObjectStorageBackupJobsAsync(query);

            // Zero matches falls through to the not-found exception. Otherwise the single item of
            // the one-row page is returned.
            if (jobs.TotalCount > 0)
            {
                return Ok(jobs.Items.SingleOrDefault());
            }
            else
            {
                // The exception carries the info type and the requested Guid for the not-found
                // response built elsewhere.
                throw new ObjectNotFoundException(typeof(ObjectStorageBackupJobInfo), objectStorageJobUid);
            }
        }
    }
}
