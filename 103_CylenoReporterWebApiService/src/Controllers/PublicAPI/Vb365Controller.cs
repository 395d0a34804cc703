/*
 * Exposes read-only HTTP GET endpoints under the vb365 route for the Microsoft 365 backup
 * infrastructure, such as object relations, servers, backup proxy pools, proxies, repositories,
 * object storage repositories, organizations, users, groups, sites and teams. Every action
 * forwards to one injected IVb365Manager and returns its result with Ok. List actions pass the
 * caller's sort-and-find query model through ToQuery and return the manager's page unchanged.
 * Single-item actions build their own one-row query that filters one identifier property for
 * equality, and throw ObjectNotFoundException when the manager reports no matches.
 * Organization-scoped actions pass the organization uid to the manager as a separate argument
 * beside the query.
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
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Class-level attributes apply to every action: Authorize requires an authenticated caller,
    /// and the JSON Produces and Consumes settings hold for all routes. Version 2.1 is marked
    /// deprecated, which flags it as deprecated without removing its actions. Each action still
    /// names the versions it answers to with MapToApiVersion, so an action that leaves out 2.1
    /// cannot be reached under that version.
    /// </summary>
    [Authorize]
    [Route("vb365")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class Vb365Controller : BaseController
    {
        /// <summary>
        /// The only dependency; every action reads data through this manager, and the controller
        /// keeps no other state between calls.
        /// </summary>
        private IVb365Manager _vb365Manager;

        /// <summary>
        /// The manager comes in through the constructor, so the dependency container that builds
        /// controllers must have an IVb365Manager registered.
        /// </summary>
        public Vb365Controller(IVb365Manager vbm365Manager)
        {
            _vb365Manager = vbm365Manager;
        }

        /// <summary>
        /// Each action repeats the same role list and the full-license requirement, so giving one
        /// endpoint different access means editing that action's own attributes. The
        /// SwaggerResponse types document a Page of items for list routes and a single item for
        /// by-id routes.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectRelations")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365ObjectRelationsInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetObjectRelations")]
        public async Task<IActionResult> GetObjectRelations([FromQuery] SortAndFindQueryModel query = null)
        {
            // The bound query model is turned into a SortAndFindQuery and handed on as is, so
            // paging, sorting and filtering of object relations are decided by the caller's query
            // string and the manager.
            var result = await _vb365Manager.GetObjectRelationsAsync(query.ToQuery());

            // The page comes back unchanged, including an empty one; list routes never raise a
            // not-found error.
            return Ok(result);
        }

        /// <summary>
        /// The long route constraint means a path segment that does not parse as a long does not
        /// match this route at all, so the action only ever runs with a numeric objectId.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectRelations/{objectId:long}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365ObjectRelationsInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetObjectRelation")]
        public async Task<IActionResult> GetObjectRelation(long objectId)
        {
            // Builds a query whose filter is ObjectId equal to the route value, with constructor
            // arguments 0 and 1 and no caller input. Using nameof keeps the filtered property name
            // in step with the info type if that property is renamed. For example, a request for
            // objectRelations/42 filters on ObjectId equal to 42.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365ObjectRelationsInfo.ObjectId),
                    Value = objectId
                }
            };

            // The same manager method that serves the list route runs here, so a single item and a
            // list entry come through the same lookup.
            var result = await _vb365Manager.GetObjectRelationsAsync(query);

            // The check is on TotalCount, not on the items returned, and it treats zero and any
            // negative count alike as no match.
            if (result.TotalCount <= 0)
            {
                // The exception carries the info type and the requested id; the response it
                // becomes is left to whatever handles that exception further up the pipeline.
                throw new ObjectNotFoundException(typeof(Vb365ObjectRelationsInfo), objectId);
            }

            // SingleOrDefault returns the one item, returns null if Items is empty even though
            // TotalCount was positive, and throws if Items holds more than one entry. The one-row
            // query and the manager must therefore keep Items at one entry at most.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Servers use the same list pattern as object relations and are mapped to all three API
        /// versions.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("servers")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365ServerInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365Servers")]
        public async Task<IActionResult> GetVbm365Servers([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's query is converted and passed straight to the server lookup; the
            // controller adds no filter of its own.
            var result = await _vb365Manager.GetVb365ServersAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// The long constraint on vb365ServerId decides route matching before the action runs.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("servers/{vb365ServerId:long}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365ServerInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365Server")]
        public async Task<IActionResult> GetVbm365Server(long vb365ServerId)
        {
            // Filters Vb365ServerId for equality with the route value. A request for servers/7
            // yields a query on Vb365ServerId equal to 7, and a TotalCount of 0 leads to the
            // exception below with id 7.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365ServerInfo.Vb365ServerId),
                    Value = vb365ServerId
                }
            };

            // Reuses the list lookup with the hand-built single-row query.
            var result = await _vb365Manager.GetVb365ServersAsync(query);

            // A count of zero or less means the requested server is treated as missing.
            if (result.TotalCount <= 0)
            {
                // The not-found error is reported against Vb365ServerInfo with the numeric id as
                // it came from the route.
                throw new ObjectNotFoundException(typeof(Vb365ServerInfo), vb365ServerId);
            }

            // Returns the single server; more than one entry in Items would make SingleOrDefault
            // throw instead of picking one.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Backup proxy pools are mapped only to versions 2.2 and 2.3, so the deprecated 2.1
        /// version has no route to this list.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupProxyPools")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365BackupProxyPoolInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365BackupProxyPools")]
        public async Task<IActionResult> GetVbm365BackupProxyPools([FromQuery] SortAndFindQueryModel query = null)
        {
            // Passes the converted caller query to the proxy pool lookup and returns its page.
            var result = await _vb365Manager.GetVbm365BackupProxyPoolsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Like the list above, the single proxy pool route exists only for versions 2.2 and 2.3;
        /// the long constraint applies to backupProxyPoolId.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupProxyPools/{backupProxyPoolId:long}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365BackupProxyPoolInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365BackupProxyPool")]
        public async Task<IActionResult> GetVbm365BackupProxyPool(long backupProxyPoolId)
        {
            // The filter targets BackupProxyPoolId with case-insensitive collation and an equality
            // test on the long id.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365BackupProxyPoolInfo.BackupProxyPoolId),
                    Value = backupProxyPoolId
                }
            };

            // Same manager call as the pool list, with only the id filter applied.
            var result = await _vb365Manager.GetVbm365BackupProxyPoolsAsync(query);

            // No matching pool in the total count stops the request here.
            if (result.TotalCount <= 0)
            {
                // The thrown error names Vb365BackupProxyPoolInfo and the requested pool id.
                throw new ObjectNotFoundException(typeof(Vb365BackupProxyPoolInfo), backupProxyPoolId);
            }

            // Returns the one matching pool found by the id filter.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Backup proxies follow the list pattern and, unlike proxy pools, are served under version
        /// 2.1 as well.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupProxies")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365BackupProxyInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365BackupProxies")]
        public async Task<IActionResult> GetVbm365BackupProxies([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's query model, converted by ToQuery, decides which proxies and which page
            // come back.
            var result = await _vb365Manager.GetVb365BackupProxiesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single proxy lookup by numeric id; the long constraint applies to backupProxyId.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupProxies/{backupProxyId:long}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365BackupProxyInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365BackupProxy")]
        public async Task<IActionResult> GetVbm365BackupProxy(long backupProxyId)
        {
            // Builds an equality filter on BackupProxyId; for backupProxies/15 this means
            // BackupProxyId equal to 15.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365BackupProxyInfo.BackupProxyId),
                    Value = backupProxyId
                }
            };

            // Runs the proxy list lookup with that single-id filter.
            var result = await _vb365Manager.GetVb365BackupProxiesAsync(query);

            // Zero or fewer matches counts as not found.
            if (result.TotalCount <= 0)
            {
                // Reports Vb365BackupProxyInfo with the id from the route.
                throw new ObjectNotFoundException(typeof(Vb365BackupProxyInfo), backupProxyId);
            }

            // Returns the matching proxy taken from the result items.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Backup repositories list, mapped to all three versions and guarded by the same roles and
        /// license as the other routes.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupRepositories")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365BackupRepositoryInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365BackupRepositories")]
        public async Task<IActionResult> GetVbm365BackupRepositories([FromQuery] SortAndFindQueryModel query = null)
        {
            // Converts and forwards the caller's query to the repository lookup without changing
            // it.
            var result = await _vb365Manager.GetVb365BackupRepositoriesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single backup repository by numeric id; the long constraint applies to
        /// backupRepositoryId.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupRepositories/{backupRepositoryId:long}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365BackupRepositoryInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365BackupRepository")]
        public async Task<IActionResult> GetVbm365BackupRepository(long backupRepositoryId)
        {
            // The equality filter goes on BackupRepositoryId, named through nameof so it follows
            // the info type's property.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365BackupRepositoryInfo.BackupRepositoryId),
                    Value = backupRepositoryId
                }
            };

            // Same repository lookup as the list route, limited here by the id filter.
            var result = await _vb365Manager.GetVb365BackupRepositoriesAsync(query);

            // The not-found decision rests on the total count the manager reports, not on the item
            // list.
            if (result.TotalCount <= 0)
            {
                // Reports Vb365BackupRepositoryInfo with the requested repository id.
                throw new ObjectNotFoundException(typeof(Vb365BackupRepositoryInfo), backupRepositoryId);
            }

            // Returns the single repository; an empty Items list would give a 200 response with a
            // null body.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Object storage repositories list, handled as a separate lookup from backup repositories.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectStorageRepositories")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365ObjectStorageRepositoryInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365ObjectStorageRepositories")]
        public async Task<IActionResult> GetVbm365ObjectStorageRepositories([FromQuery] SortAndFindQueryModel query = null)
        {
            // Forwards the converted caller query to the object storage repository lookup.
            var result = await _vb365Manager.GetVb365ObjectStorageRepositoriesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single object storage repository by numeric id; the long constraint applies to
        /// objectStorageRepositoryId.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectStorageRepositories/{objectStorageRepositoryId:long}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365ObjectStorageRepositoryInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365ObjectStorageRepository")]
        public async Task<IActionResult> GetVbm365ObjectStorageRepository(long objectStorageRepositoryId)
        {
            // Filters ObjectStorageRepositoryId for equality with the route value, using the same
            // one-row query shape as the other by-id actions.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365ObjectStorageRepositoryInfo.ObjectStorageRepositoryId),
                    Value = objectStorageRepositoryId
                }
            };

            // Reuses the object storage list lookup with the id filter.
            var result = await _vb365Manager.GetVb365ObjectStorageRepositoriesAsync(query);

            // A total count of zero or less stops the request here.
            if (result.TotalCount <= 0)
            {
                // Reports Vb365ObjectStorageRepositoryInfo with the requested id.
                throw new ObjectNotFoundException(typeof(Vb365ObjectStorageRepositoryInfo), objectStorageRepositoryId);
            }

            // Returns the matching object storage repository.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Organizations list across the whole data set, with no parent scope.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365OrganizationInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365Organizations")]
        public async Task<IActionResult> GetVbm365Organizations([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's converted query goes straight to the organization lookup.
            var result = await _vb365Manager.GetVb365OrganizationsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// The guid constraint means only a segment that parses as a Guid matches this route, and
        /// organizations are the first resources here keyed by uid instead of a long id.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365OrganizationInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365Organization")]
        public async Task<IActionResult> GetVbm365Organization(Guid organizationUid)
        {
            // Filters OrganizationUid for equality with the Guid from the route. The collation is
            // set to case-insensitive as in the numeric lookups; the value passed is a Guid, not
            // text.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365OrganizationInfo.OrganizationUid),
                    Value = organizationUid
                }
            };

            // Same organization lookup as the list route, limited by the uid filter.
            var result = await _vb365Manager.GetVb365OrganizationsAsync(query);

            // The organization counts as missing when the total count is zero or less.
            if (result.TotalCount <= 0)
            {
                // The exception carries the organization uid as the missing key.
                throw new ObjectNotFoundException(typeof(Vb365OrganizationInfo), organizationUid);
            }

            // Returns the single organization matched by uid.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Users within one organization; the organization uid comes from the path and the caller's
        /// query adds paging and filtering on top.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/users")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365UserInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365UsersByOrganization")]
        public async Task<IActionResult> GetVbm365UsersByOrganization(
            Guid organizationUid,
            [FromQuery] SortAndFindQueryModel query = null
        )
        {
            // The organization uid goes to the manager as a separate argument, so the scoping to
            // that organization is applied by the manager and not through the query filter.
            var result = await _vb365Manager.GetVb365UsersByOrganizationAsync(organizationUid, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single user inside an organization; both path segments must parse as Guids for the route
        /// to match.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/users/{userUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365UserInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365UserByOrganization")]
        public async Task<IActionResult> GetVbm365UserByOrganization(Guid organizationUid, Guid userUid)
        {
            // Only the user uid goes into the filter; the organization limit comes from the
            // separate argument in the next call, so the same user uid under a different
            // organization can give a different result.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365UserInfo.UserUid),
                    Value = userUid
                }
            };

            // Passes the organization uid and the user filter together, so a user is only found
            // inside the given organization.
            var result = await _vb365Manager.GetVb365UsersByOrganizationAsync(organizationUid, query);

            // Zero matches within the organization counts as not found, even if the user uid
            // exists elsewhere.
            if (result.TotalCount <= 0)
            {
                // The error reports only the user uid; the organization uid from the path is not
                // part of the exception.
                throw new ObjectNotFoundException(typeof(Vb365UserInfo), userUid);
            }

            // Returns the single user matched within the organization.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Users across all organizations, served by a separate manager method from the
        /// per-organization list.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("users")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365UserInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetAllVbm365Users")]
        public async Task<IActionResult> GetAllVbm365Users([FromQuery] SortAndFindQueryModel query = null)
        {
            // No organization argument is passed here; the converted caller query alone shapes the
            // result.
            var result = await _vb365Manager.GetAllVb365UsersAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Groups within one organization, following the same scoping pattern as the
        /// per-organization users list.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/groups")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365GroupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365GroupsByOrganization")]
        public async Task<IActionResult> GetVbm365GroupsByOrganization(
            Guid organizationUid,
            [FromQuery] SortAndFindQueryModel query = null
        )
        {
            // The organization uid is passed beside the converted query, so organization scoping
            // stays with the manager.
            var result = await _vb365Manager.GetVb365GroupsByOrganizationAsync(organizationUid, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single group inside an organization; both segments carry the guid constraint.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/groups/{groupUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365GroupInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365GroupByOrganization")]
        public async Task<IActionResult> GetVbm365GroupByOrganization(Guid organizationUid, Guid groupUid)
        {
            // The filter matches GroupUid only, and the organization is applied through the
            // manager argument.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365GroupInfo.GroupUid),
                    Value = groupUid
                }
            };

            // Looks up the group inside the given organization with the one-row group filter.
            var result = await _vb365Manager.GetVb365GroupsByOrganizationAsync(organizationUid, query);

            // A group outside the given organization, or one that does not exist at all, gives the
            // same not-found result.
            if (result.TotalCount <= 0)
            {
                // Reports Vb365GroupInfo with the group uid, leaving the organization uid out.
                throw new ObjectNotFoundException(typeof(Vb365GroupInfo), groupUid);
            }

            // Returns the single matching group.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Groups across all organizations through the unscoped manager method.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("groups")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365GroupInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetAllVbm365Groups")]
        public async Task<IActionResult> GetAllVbm365Groups([FromQuery] SortAndFindQueryModel query = null)
        {
            // Forwards only the converted caller query, with no organization scope.
            var result = await _vb365Manager.GetAllVb365GroupsAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Sites within one organization, following the per-organization list pattern.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/sites")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365SiteInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365SitesByOrganization")]
        public async Task<IActionResult> GetVbm365SitesByOrganization(
            Guid organizationUid,
            [FromQuery] SortAndFindQueryModel query = null
        )
        {
            // Passes the organization uid and the converted query to the site lookup.
            var result = await _vb365Manager.GetVb365SitesByOrganizationAsync(organizationUid, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single site inside an organization; both path segments must be Guids.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/sites/{siteUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365SiteInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365SiteByOrganization")]
        public async Task<IActionResult> GetVbm365SiteByOrganization(Guid organizationUid, Guid siteUid)
        {
            // Filters SiteUid for equality, with the organization limit supplied separately to the
            // manager.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365SiteInfo.SiteUid),
                    Value = siteUid
                }
            };

            // Looks up the site inside the given organization with the site filter.
            var result = await _vb365Manager.GetVb365SitesByOrganizationAsync(organizationUid, query);

            // Zero or fewer matches within the organization means the site is treated as missing.
            if (result.TotalCount <= 0)
            {
                // Reports Vb365SiteInfo with the site uid only.
                throw new ObjectNotFoundException(typeof(Vb365SiteInfo), siteUid);
            }

            // Returns the single site matched inside the organization.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Sites across all organizations through the unscoped lookup.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("sites")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365SiteInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetAllVbm365Sites")]
        public async Task<IActionResult> GetAllVbm365Sites([FromQuery] SortAndFindQueryModel query = null)
        {
            // The converted caller query is the only input to the all-sites lookup.
            var result = await _vb365Manager.GetAllVb365SitesAsync(query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Teams within one organization, following the per-organization list pattern.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/teams")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365TeamInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365TeamsByOrganization")]
        public async Task<IActionResult> GetVbm365TeamsByOrganization(
            Guid organizationUid,
            [FromQuery] SortAndFindQueryModel query = null
        )
        {
            // Passes the organization uid and the converted query to the team lookup.
            var result = await _vb365Manager.GetVb365TeamsByOrganizationAsync(organizationUid, query.ToQuery());

            return Ok(result);
        }

        /// <summary>
        /// Single team inside an organization; both segments carry the guid constraint.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("organizations/{organizationUid:guid}/teams/{teamUid:guid}")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Vb365TeamInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetVbm365TeamByOrganization")]
        public async Task<IActionResult> GetVbm365TeamByOrganization(Guid organizationUid, Guid teamUid)
        {
            // Filters TeamUid for equality; the organization comes in as a separate argument in
            // the next call.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression()
                {
                    Collation = SortAndFind.Abstractions.Enums.Collation.Insensitive,
                    Operation = SortAndFind.Abstractions.Enums.Operation.Equal,
                    Property = nameof(Vb365TeamInfo.TeamUid),
                    Value = teamUid
                }
            };

            // Looks up the team inside the given organization with the team filter.
            var result = await _vb365Manager.GetVb365TeamsByOrganizationAsync(organizationUid, query);

            // A team outside the given organization ends up here the same way as one that does not
            // exist.
            if (result.TotalCount <= 0)
            {
                // Reports Vb365TeamInfo with the team uid only.
                throw new ObjectNotFoundException(typeof(Vb365TeamInfo), teamUid);
            }

            // Returns the single team matched inside the organization.
            return Ok(result.Items.SingleOrDefault());
        }

        /// <summary>
        /// Teams across all organizations; the last of the unscoped list routes, mapped to all
        /// three versions.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("teams")]
        [AllowRoles(
            AccessTokenRole.CylenoDataCloudBackupUser,
            AccessTokenRole.CylenoDataCloudBackupViewer,
            AccessTokenRole.CylenoDataCloudBackupOperator,
            AccessTokenRole.EvteToPortalUser
        )]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
        [SwaggerResponse(200, "Success", typeof(Page<Vb365TeamInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Infrastructure" })]
        [ActionName("GetAllVbm365Teams")]
        public async Task<IActionResult> GetAllVbm365Teams([FromQuery] SortAndFindQueryModel query = null)
        {
            // Forwards the converted caller query to the all-teams lookup and returns the page
            // unchanged, as the other list routes do.
            var result = await _vb365Manager.GetAllVb365TeamsAsync(query.ToQuery());

            return Ok(result);
        }
    }
}
