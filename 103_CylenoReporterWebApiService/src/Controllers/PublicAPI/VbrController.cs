/*
 * Exposes read-only GET endpoints under the vbr route that pass paging, sorting and search input
 * to the injected IVbrManager and send back its results as JSON. List actions convert the bound
 * SortAndFindQueryModel with ToQuery and return the manager's page untouched. Single-item actions
 * build their own query with one equality PredicateExpression on an id property, check the
 * TotalCount the manager reports, and either return the one item or throw ObjectNotFoundException
 * with a 404 code. The manager field set in the constructor is the only shared state, so the
 * actions need no call order. Every action carries the same role list, license attribute and
 * Swagger tag, and the API version maps decide which actions a request can reach, which is how two
 * pairs of proxy actions share their routes.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories;
using MelneRio.Enums;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <response code="200">Success</response>
    /// <response code="403">Insufficient permissions</response>
    [Authorize]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    [PublicApi]
    [Route("vbr")]
    [Produces("application/json")]
    [Consumes("application/json")]
    public class VbrController : BaseController
    {
        #region Properties

        /// <summary>
        /// Read by every action and written only in the constructor; each action forwards its query
        /// to exactly one method of this manager.
        /// </summary>
        private readonly IVbrManager _vbrManager;

        #endregion

        #region Constructors

        /// <summary>
        /// The manager comes in through constructor injection and is the only dependency, so all
        /// data access in this controller goes through IVbrManager.
        /// </summary>
        public VbrController(IVbrManager vbrManager)
        {
            // The reference is stored as given; every action dereferences it on each request.
            _vbrManager = vbrManager;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieve Cyleno Backup & Replication object relations overall information in a paged collection and search within
        /// objects (GET: [BaseApiPath]/vbr/objectRelations)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectRelations")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetObjectRelations))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success",
            typeof(Page<VbrObjectRelationsInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetObjectRelations([FromQuery] SortAndFindQueryModel query = null)
        {
            // query defaults to null and goes unchanged to the ToQuery extension, which builds the
            // query object the manager takes; the converted query is the only input
            // GetObjectRelationsAsync gets here.
            var result = await _vbrManager.GetObjectRelationsAsync(query.ToQuery());

            // The manager's result becomes the 200 body as is. The Swagger attribute above
            // declares it as Page<VbrObjectRelationsInfo>, but that is metadata only and the
            // compiler does not tie it to what the manager actually returns.
            return Ok(result);
        }

        /// <summary>
        /// Returns one object relations record by id (GET vbr/objectRelations/{objectId}). The
        /// :long constraint means a segment such as objectRelations/abc matches no action here.
        /// Instead of a dedicated lookup it reuses the manager's list method with a one-item
        /// filter, so the list endpoint and the item endpoint share one search path.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("objectRelations/{objectId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetObjectRelation))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(VbrObjectRelationsInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetObjectRelation(long objectId)
        {
            // A fresh query is built from the constructor arguments 0 and 1, and client paging
            // input is ignored. The object initializer attaches an equality filter on the property
            // named ObjectId. Because the property is given as a string, the compiler does not
            // check that the name exists.
            var page = await _vbrManager.GetObjectRelationsAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ObjectId",
                    Value = objectId,
                }
            });
            // Whether the record was found depends on the TotalCount the manager reports, not on
            // Items. Example: GET vbr/objectRelations/7 filters ObjectId Equal 7; a count of 1
            // returns the item, and a count of 0 falls through to the throw.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault returns null when Items is empty and throws
                // InvalidOperationException when Items holds more than one element, so this return
                // expects at most one item in the page.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reached when TotalCount is zero or less. The exception carries the info type, the
            // requested id and the 404 code, and because the method leaves by throwing, no
            // IActionResult is produced on this path.
            throw new ObjectNotFoundException(typeof(VbrObjectRelationsInfo), objectId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication backup agents info in a paged collection and search within backup agents
        /// (GET: [BaseApiPath]/vbr/backupAgents)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupAgents")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupAgents))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<BackupAgentInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupAgents([FromQuery] SortAndFindQueryModel query = null)
        {
            // Same pass-through shape as the object relations list: the bound model, null by
            // default, is turned into a query by ToQuery and handed to GetBackupAgentsAsync.
            var result = await _vbrManager.GetBackupAgentsAsync(query.ToQuery());

            // Ok wraps the result in an OkObjectResult, which is written as JSON in line with the
            // Produces attribute on the class.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single backup agent by numeric id. The query is built the same way as in
        /// GetObjectRelation; only the manager method, the filtered property name and the info type
        /// named in the exception differ.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupAgents/{backupAgentId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupAgent))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(BackupAgentInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupAgent(long backupAgentId)
        {
            // The filter names BackupAgentId. This string must match a name the manager's search
            // accepts for backup agents, because nothing here maps the route value to a typed
            // member.
            var page = await _vbrManager.GetBackupAgentsAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "BackupAgentId",
                    Value = backupAgentId,
                }
            });
            // Example: backupAgents/15 with a reported TotalCount of 0 skips this branch and
            // throws, while a count of 1 returns that agent.
            if (page.TotalCount > 0)
            {
                // If the count is positive but Items is empty, SingleOrDefault yields null and Ok
                // is given null instead of an agent.
                return Ok(page.Items.SingleOrDefault());
            }
            // BackupAgentInfo is named as the missing type so the exception shows which kind of
            // object was not found, next to backupAgentId.
            throw new ObjectNotFoundException(typeof(BackupAgentInfo), backupAgentId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication backup servers info in a paged collection and search within backup servers
        /// (GET: [BaseApiPath]/vbr/backupServers)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupServers")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupServers))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<BackupServerInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupServers([FromQuery] SortAndFindQueryModel query = null)
        {
            // Lists backup servers. The ToQuery output goes straight to GetBackupServersAsync, so
            // the manager, not this action, interprets any search or sort the client sends.
            var result = await _vbrManager.GetBackupServersAsync(query.ToQuery());

            // Nothing is done to the result afterwards; the manager's return value is the response
            // body.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single backup server by id. The :long constraint is also what stops
        /// backupServers/bestPractices from being read as an id, because bestPractices cannot parse
        /// as a long.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupServers/{backupServerId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupServer))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(BackupServerInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupServer(long backupServerId)
        {
            // Builds an equality filter on BackupServerId with Contextual collation, the same
            // settings every single-item lookup in this controller uses.
            var page = await _vbrManager.GetBackupServersAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "BackupServerId",
                    Value = backupServerId,
                }
            });
            // Only a positive TotalCount counts as found; zero goes to the exception below.
            if (page.TotalCount > 0)
            {
                // Returns the one matching server. A page with two or more items would make
                // SingleOrDefault throw here instead of returning.
                return Ok(page.Items.SingleOrDefault());
            }
            // Not-found exit for backup servers, reporting BackupServerInfo, the requested id and
            // status 404.
            throw new ObjectNotFoundException(typeof(BackupServerInfo), backupServerId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve all best practices data in a paged collection (GET: [BaseApiPath]/vbr/backupServers/bestPractices)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupServers/bestPractices")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetAllBestPractices))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<BestPracticeInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetAllBestPractices([FromQuery] SortAndFindQueryModel query = null)
        {
            // Mapped only to versions 2.2 and 2.3, so a 2.1 request for
            // backupServers/bestPractices reaches no action here. The converted query goes to
            // GetAllBestPracticesAsync with no server id.
            var result = await _vbrManager.GetAllBestPracticesAsync(query.ToQuery());

            // The manager's result is returned unchanged with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Retrieve backup server instance best practices data in a paged collection
        /// (GET: [BaseApiPath]/vbr/backupServers/{backupServerId}/bestPractices)
        /// </summary>
        /// <param name="backupServerId">Backup server instance internal identifier</param>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupServers/{backupServerId:long}/bestPractices")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBestPractices))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<BestPracticeInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBestPractices(long backupServerId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The server id goes to the manager as its own argument next to the converted query,
            // instead of being folded into a PredicateExpression as the single-item lookups do.
            // The client's paging and sorting therefore apply within that server's data.
            var result = await _vbrManager.GetBestPracticesAsync(backupServerId, query.ToQuery());

            // No TotalCount check is made, so whatever the manager returns, including an empty
            // page, is sent with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication backup proxies info in a paged collection and search within
        /// backup proxies (GET: [BaseApiPath]/vbr/backupProxies)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("backupProxies")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupProxies))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<BackupProxyInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupProxies([FromQuery] SortAndFindQueryModel query = null)
        {
            // Version 2.1 form of the proxy list, served by GetBackupProxiesAsync and documented
            // as Page<BackupProxyInfo>. The 2.2 and 2.3 form on the same route is
            // GetBackupProxies2.
            var result = await _vbrManager.GetBackupProxiesAsync(query.ToQuery());

            // Returns the 2.1 proxy result unchanged.
            return Ok(result);
        }

        /// <summary>
        /// 2.1 single-proxy lookup. It shares the route backupProxies/{backupProxyId} and the
        /// action name GetBackupProxy with GetBackupProxy2, so only the version mapping selects
        /// between them; mapping both to one version would leave two candidates for the same
        /// request.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [Route("backupProxies/{backupProxyId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupProxy))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(BackupProxyInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupProxy(long backupProxyId)
        {
            // Filters the 2.1 proxy source on BackupProxyId. The newer lookup uses the same
            // property name against GetBackupProxies2Async, so both sources have to accept that
            // name.
            var page = await _vbrManager.GetBackupProxiesAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "BackupProxyId",
                    Value = backupProxyId,
                }
            });
            // A positive count takes the return branch; otherwise the method throws.
            if (page.TotalCount > 0)
            {
                // Returns a BackupProxyInfo, the 2.1 shape; requests on 2.2 or 2.3 get a
                // BackupProxyInfo2 from the sibling action instead.
                return Ok(page.Items.SingleOrDefault());
            }
            // Names BackupProxyInfo as the missing type, which differs from the BackupProxyInfo2
            // that the newer lookup reports for the same route.
            throw new ObjectNotFoundException(typeof(BackupProxyInfo), backupProxyId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication backup proxies info in a paged collection and search within
        /// backup proxies (GET: [BaseApiPath]/vbr/backupProxies)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupProxies")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupProxies))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<BackupProxyInfo2>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupProxies2([FromQuery] SortAndFindQueryModel query = null)
        {
            // Version 2.2 and 2.3 proxy list. ActionName is set to GetBackupProxies, not this
            // method's own name, so both versions expose one action name and one route, and
            // Swagger documents this one as Page<BackupProxyInfo2>.
            var result = await _vbrManager.GetBackupProxies2Async(query.ToQuery());

            // Returns the newer proxy result unchanged.
            return Ok(result);
        }

        /// <summary>
        /// Newer single-proxy lookup, reachable only on versions 2.2 and 2.3. ActionName reuses
        /// GetBackupProxy, the same name the 2.1 method carries.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupProxies/{backupProxyId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupProxy))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(BackupProxyInfo2))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupProxy2(long backupProxyId)
        {
            // Builds the same one-item equality query as the 2.1 lookup but sends it to
            // GetBackupProxies2Async. Example: a 2.3 request for backupProxies/9 filters
            // BackupProxyId Equal 9 on this source.
            var page = await _vbrManager.GetBackupProxies2Async(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "BackupProxyId",
                    Value = backupProxyId,
                }
            });
            // A positive TotalCount means found; zero leads to the throw.
            if (page.TotalCount > 0)
            {
                // Returns the single BackupProxyInfo2 from Items, or null if the page comes back
                // empty despite a positive count.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports BackupProxyInfo2 as the missing type, with the requested id and status 404.
            throw new ObjectNotFoundException(typeof(BackupProxyInfo2), backupProxyId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication WAN accelerators info in a paged collection and search within
        /// WAN accelerators (GET: [BaseApiPath]/vbr/wanAccelerators)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("wanAccelerators")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupWanAccelerators))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<WanAcceleratorInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupWanAccelerators([FromQuery] SortAndFindQueryModel query = null)
        {
            // WAN accelerator list for all three versions; the converted query goes to
            // GetBackupWanAcceleratorsAsync unchanged.
            var result = await _vbrManager.GetBackupWanAcceleratorsAsync(query.ToQuery());

            // Returned with status 200 and no further shaping.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single WAN accelerator by numeric id, built like the other lookups so the list
        /// endpoint and the item endpoint share the manager's search path.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("wanAccelerators/{wanAcceleratorId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupWanAccelerator))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(WanAcceleratorInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupWanAccelerator(long wanAcceleratorId)
        {
            // The filter property is WanAcceleratorId. If this string does not match the manager's
            // field names, the mismatch shows up only at run time.
            var page = await _vbrManager.GetBackupWanAcceleratorsAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "WanAcceleratorId",
                    Value = wanAcceleratorId,
                }
            });
            // Example: wanAccelerators/3 with a TotalCount of 1 returns the item; with 0 the
            // method throws.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault allows at most one item in the returned page and throws if there
                // are more.
                return Ok(page.Items.SingleOrDefault());
            }
            // Not-found exit that names WanAcceleratorInfo and the requested wanAcceleratorId.
            throw new ObjectNotFoundException(typeof(WanAcceleratorInfo), wanAcceleratorId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication tape servers info in a paged collection and search within
        /// tape servers (GET: [BaseApiPath]/vbr/tapeServers)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("tapeServers")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupTapeServers))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<TapeServerInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupTapeServers([FromQuery] SortAndFindQueryModel query = null)
        {
            // Tape server list for versions 2.1 to 2.3; the ToQuery conversion is the only
            // processing before GetBackupTapeServersAsync.
            var result = await _vbrManager.GetBackupTapeServersAsync(query.ToQuery());

            // The manager's result is the response body as is.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single tape server by id. A path such as tapeServers/x fails the :long
        /// constraint and never reaches this method.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("tapeServers/{tapeServerId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupTapeServer))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(TapeServerInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupTapeServer(long tapeServerId)
        {
            // Equality filter on TapeServerId. The arguments 0 and 1 are fixed here, so client
            // paging input has no effect on this lookup.
            var page = await _vbrManager.GetBackupTapeServersAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "TapeServerId",
                    Value = tapeServerId,
                }
            });
            // Found only when the reported count is above zero.
            if (page.TotalCount > 0)
            {
                // Returns the single tape server; an empty Items passes null to Ok.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports TapeServerInfo as the missing type with status 404.
            throw new ObjectNotFoundException(typeof(TapeServerInfo), tapeServerId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication enterprise manager servers info in a paged collection and search within
        /// enterprise manager server (GET: [BaseApiPath]/vbr/enterpriseManagerServers)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("enterpriseManagerServers")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupEnterpriseManagers))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<EnterpriseManagerServerInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupEnterpriseManagers([FromQuery] SortAndFindQueryModel query = null)
        {
            // Enterprise manager server list. The method name GetBackupEnterpriseManagers appears
            // in ActionName, while the public path segment is enterpriseManagerServers.
            var result = await _vbrManager.GetBackupEnterpriseManagersAsync(query.ToQuery());

            // Sent back unchanged with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Returns a single enterprise manager server. The route parameter is named
        /// enterpriseManagerServerId and is bound by that name to the method argument, so the two
        /// names have to stay in step.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("enterpriseManagerServers/{enterpriseManagerServerId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupEnterpriseManager))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(EnterpriseManagerServerInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupEnterpriseManager(long enterpriseManagerServerId)
        {
            // The filter property EnterpriseManagerServerId is sent as given. Example:
            // enterpriseManagerServers/4 yields EnterpriseManagerServerId Equal 4.
            var page = await _vbrManager.GetBackupEnterpriseManagersAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "EnterpriseManagerServerId",
                    Value = enterpriseManagerServerId,
                }
            });
            // TotalCount above zero selects the return branch.
            if (page.TotalCount > 0)
            {
                // Returns the one item; more than one item in Items would throw from
                // SingleOrDefault.
                return Ok(page.Items.SingleOrDefault());
            }
            // Not-found exit naming EnterpriseManagerServerInfo and the requested id.
            throw new ObjectNotFoundException(typeof(EnterpriseManagerServerInfo), enterpriseManagerServerId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication repositories info in a paged collection and search within
        /// repositories (GET: [BaseApiPath]/vbr/repositories)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("repositories")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetRegularRepositories))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success",
            typeof(Page<BackupRepositoryInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetRegularRepositories([FromQuery] SortAndFindQueryModel query = null)
        {
            // Regular repository list; the converted query goes to GetRegularRepositoriesAsync
            // unchanged.
            var result = await _vbrManager.GetRegularRepositoriesAsync(query.ToQuery());

            // Returned as is with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Returns one regular repository by id. The :long constraint keeps repositories/external
        /// and repositories/objectStorages from being matched as ids here.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("repositories/{repositoryId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetRegularRepository))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(BackupRepositoryInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetRegularRepository(long repositoryId)
        {
            // Filters on RepositoryId using the same fixed query construction as the other
            // lookups.
            var page = await _vbrManager.GetRegularRepositoriesAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "RepositoryId",
                    Value = repositoryId,
                }
            });
            // Example: repositories/12 with a count of 1 returns the repository, and with a count
            // of 0 it throws.
            if (page.TotalCount > 0)
            {
                // Returns the single repository from Items, or null if Items is empty.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports BackupRepositoryInfo as the missing type with status 404.
            throw new ObjectNotFoundException(typeof(BackupRepositoryInfo), repositoryId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication external repositories info in a paged collection and search within
        /// repositories (GET: [BaseApiPath]/vbr/repositories/external)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("repositories/external")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupExternalRepositories))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<ExternalRepositoryInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupExternalRepositories([FromQuery] SortAndFindQueryModel query = null)
        {
            // External repository list, on the literal path repositories/external; the converted
            // query goes to GetBackupExternalRepositoriesAsync.
            var result = await _vbrManager.GetBackupExternalRepositoriesAsync(query.ToQuery());

            // The manager's result is returned unchanged.
            return Ok(result);
        }

        /// <summary>
        /// Returns one external repository by id, under
        /// repositories/external/{externalRepositoryId}, a three-segment path that cannot collide
        /// with the two-segment regular repository route.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("repositories/external/{externalRepositoryId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetBackupExternalRepository))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(ExternalRepositoryInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetBackupExternalRepository(long externalRepositoryId)
        {
            // Builds an equality filter on ExternalRepositoryId against the external repository
            // source.
            var page = await _vbrManager.GetBackupExternalRepositoriesAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ExternalRepositoryId",
                    Value = externalRepositoryId,
                }
            });
            // A positive count means found.
            if (page.TotalCount > 0)
            {
                // Returns the single external repository, with SingleOrDefault rejecting pages
                // that hold more than one item.
                return Ok(page.Items.SingleOrDefault());
            }
            // Not-found exit naming ExternalRepositoryInfo and the requested id.
            throw new ObjectNotFoundException(typeof(ExternalRepositoryInfo), externalRepositoryId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication object storage repositories info in a paged collection and
        /// search within repositories (GET: [BaseApiPath]/vbr/repositories/objectStorages)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("repositories/objectStorages")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetObjectStorages))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<ObjectStorageInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetObjectStorages([FromQuery] SortAndFindQueryModel query = null)
        {
            // Object storage repository list, on the literal path repositories/objectStorages; the
            // converted query goes to GetObjectStoragesAsync.
            var result = await _vbrManager.GetObjectStoragesAsync(query.ToQuery());

            // Returned with status 200 as the manager built it.
            return Ok(result);
        }

        /// <summary>
        /// Returns one object storage repository by numeric id from the objectStorages sub-path.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("repositories/objectStorages/{objectStorageId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetObjectStorage))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(ObjectStorageInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetObjectStorage(long objectStorageId)
        {
            // Equality filter on ObjectStorageId. Example: repositories/objectStorages/5 gives
            // ObjectStorageId Equal 5.
            var page = await _vbrManager.GetObjectStoragesAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ObjectStorageId",
                    Value = objectStorageId,
                }
            });
            // Only a TotalCount above zero leads to a return.
            if (page.TotalCount > 0)
            {
                // Returns the one object storage item, or null when Items is empty.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports ObjectStorageInfo as the missing type with status 404.
            throw new ObjectNotFoundException(typeof(ObjectStorageInfo), objectStorageId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication scale-out repositories info in a paged collection and search within
        /// repositories (GET: [BaseApiPath]/vbr/scaleoutRepositories)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetScaleOutRepositories))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<ScaleoutRepositoryInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetScaleOutRepositories([FromQuery] SortAndFindQueryModel query = null)
        {
            // Scale-out repository list; the converted query is sent to
            // GetScaleOutRepositoriesAsync unchanged.
            var result = await _vbrManager.GetScaleOutRepositoriesAsync(query.ToQuery());

            // The manager's result is returned as is.
            return Ok(result);
        }

        /// <summary>
        /// Returns one scale-out repository by id. The :long constraint keeps the literal segments
        /// performanceTiers, archiveTiers and capacityTiers from being read as ids.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/{scaleoutRepositoryId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetScaleOutRepository))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(ScaleoutRepositoryInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetScaleOutRepository(long scaleoutRepositoryId)
        {
            // Filters on ScaleoutRepositoryId, spelled with a lowercase o as in the route segment.
            var page = await _vbrManager.GetScaleOutRepositoriesAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ScaleoutRepositoryId",
                    Value = scaleoutRepositoryId,
                }
            });
            // A positive count selects the return branch.
            if (page.TotalCount > 0)
            {
                // Returns the single scale-out repository from Items.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports ScaleoutRepositoryInfo as the missing type with status 404.
            throw new ObjectNotFoundException(typeof(ScaleoutRepositoryInfo), scaleoutRepositoryId, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication scale-out repositories performance tiers info in a paged collection and
        /// search within repositories (GET: [BaseApiPath]/vbr/scaleoutRepositories/performanceTiers)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/performanceTiers")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetPerformanceTiers))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success",
            typeof(Page<PerformanceTierExtentInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetPerformanceTiers([FromQuery] SortAndFindQueryModel query = null)
        {
            // Performance tier extent list under scaleoutRepositories; the converted query goes to
            // GetPerformanceTiersAsync.
            var result = await _vbrManager.GetPerformanceTiersAsync(query.ToQuery());

            // Returned unchanged with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Returns one performance tier extent. Unlike most lookups, the key is a Guid, and the
        /// :guid constraint rejects values that do not parse as one.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/performanceTiers/{extentUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetPerformanceTier))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(PerformanceTierExtentInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetPerformanceTier(Guid extentUid)
        {
            // The parsed Guid is placed in the filter Value as a Guid, under the property name
            // ExtentUid. The archive and capacity lookups use the same name against their own
            // manager methods.
            var page = await _vbrManager.GetPerformanceTiersAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ExtentUid",
                    Value = extentUid,
                }
            });
            // Example: a well-formed Guid with a reported count of 1 returns the extent, and a
            // count of 0 throws.
            if (page.TotalCount > 0)
            {
                // Returns the one performance tier extent, or null if Items is empty.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports PerformanceTierExtentInfo with the Guid as the missing key.
            throw new ObjectNotFoundException(typeof(PerformanceTierExtentInfo), extentUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication scale-out repositories archive tiers info in a paged collection and
        /// search within repositories (GET: [BaseApiPath]/vbr/scaleoutRepositories/archiveTiers)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/archiveTiers")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetArchiveTiers))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success",
            typeof(Page<ArchiveTierExtentInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetArchiveTiers([FromQuery] SortAndFindQueryModel query = null)
        {
            // Archive tier extent list; the converted query goes to GetArchiveTiersAsync
            // unchanged.
            var result = await _vbrManager.GetArchiveTiersAsync(query.ToQuery());

            // The manager's result is the response body.
            return Ok(result);
        }

        /// <summary>
        /// Returns one archive tier extent by Guid. The same Guid sent under the performance or
        /// capacity tier route queries a different manager method instead.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/archiveTiers/{extentUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetArchiveTier))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(ArchiveTierExtentInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetArchiveTier(Guid extentUid)
        {
            // Builds an ExtentUid equality filter against the archive tier source.
            var page = await _vbrManager.GetArchiveTiersAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ExtentUid",
                    Value = extentUid,
                }
            });
            // Found only when the reported count is positive.
            if (page.TotalCount > 0)
            {
                // Returns the single archive tier extent; more than one item in Items throws.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports ArchiveTierExtentInfo and the requested Guid with status 404.
            throw new ObjectNotFoundException(typeof(ArchiveTierExtentInfo), extentUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication scale-out repositories capacity tiers info in a paged collection and
        /// search within repositories (GET: [BaseApiPath]/vbr/scaleoutRepositories/capacityTiers)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/capacityTiers")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetCapacityTiers))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success",
            typeof(Page<CapacityTierExtentInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetCapacityTiers([FromQuery] SortAndFindQueryModel query = null)
        {
            // Capacity tier extent list; the converted query goes to GetCapacityTiersAsync.
            var result = await _vbrManager.GetCapacityTiersAsync(query.ToQuery());

            // Returned as is with status 200.
            return Ok(result);
        }

        /// <summary>
        /// Returns one capacity tier extent by Guid, following the same steps as the performance
        /// and archive tier lookups.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("scaleoutRepositories/capacityTiers/{extentUid:guid}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetCapacityTier))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(CapacityTierExtentInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetCapacityTier(Guid extentUid)
        {
            // Builds an ExtentUid equality filter against the capacity tier source.
            var page = await _vbrManager.GetCapacityTiersAsync(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ExtentUid",
                    Value = extentUid,
                }
            });
            // A count above zero leads to the return.
            if (page.TotalCount > 0)
            {
                // Returns the single capacity tier extent, or null when Items is empty.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reports CapacityTierExtentInfo and the Guid with status 404.
            throw new ObjectNotFoundException(typeof(CapacityTierExtentInfo), extentUid, StatusCodes.Status404NotFound, null);
        }

        /// <summary>
        /// Retrieve Cyleno Backup & Replication applications info in a paged collection and search within
        /// applications (GET: [BaseApiPath]/vbr/applications)
        /// </summary>
        /// <param name="query">Pagination and sorting parameters</param>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("applications")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetApplications))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(Page<ApplicationInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetApplications([FromQuery] SortAndFindQueryModel query = null)
        {
            // Application list. The manager method GetApplications has no Async suffix but is
            // awaited like the others, so it returns an awaitable result.
            var result = await _vbrManager.GetApplications(query.ToQuery());

            // The awaited result is returned unchanged.
            return Ok(result);
        }

        /// <summary>
        /// Returns one application by numeric id, reusing GetApplications with a one-item filter.
        /// </summary>
        [HttpGet]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("applications/{applicationId:long}")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportViewer, AccessTokenRole.ReportOpener,
            AccessTokenRole.SelfServicePortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only",
            LicenseType.Monitor)]
        [ActionName(nameof(GetApplication))]
        [SwaggerOperation(Tags = new[] { SwaggerAPITags.CylenoBackupReplicationInfrastructure })]
        [SwaggerResponse(StatusCodes.Status200OK, description: "Success", typeof(ApplicationInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> GetApplication(long applicationId)
        {
            // Builds an equality filter on ApplicationId. Example: applications/21 produces
            // ApplicationId Equal 21.
            var page = await _vbrManager.GetApplications(new(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.Contextual,
                    Operation = Operation.Equal,
                    Property = "ApplicationId",
                    Value = applicationId,
                }
            });
            // TotalCount above zero means the application was found.
            if (page.TotalCount > 0)
            {
                // Returns the one application from Items, with SingleOrDefault allowing at most
                // one item.
                return Ok(page.Items.SingleOrDefault());
            }
            // Not-found exit reporting ApplicationInfo, the requested id and status 404.
            throw new ObjectNotFoundException(typeof(ApplicationInfo), applicationId, StatusCodes.Status404NotFound, null);
        }


        #endregion
    }
}
