/*
 * Serves the "hosts" HTTP routes by turning each request into one call on a host accessor and
 * wrapping the awaited result in an HTTP response. Query-string models are converted with ToQuery
 * or ToFilterExpression before the call. Request bodies are either passed whole or split into
 * separate arguments, and only AddVcdHost reshapes data, turning its vCenter credential list into
 * a dictionary. The controller keeps no state beyond the two injected accessors, so actions share
 * nothing and can be called in any order. Every action sits behind the class-level [Authorize] and
 * carries its own role and license attributes. The ApiVersion and MapToApiVersion pairs decide
 * which API versions expose each route, so an action mapped only to 2.3 is not reachable under 2.1
 * or 2.2.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;
using CylenoAccessToken = MelneRio.Enums.AccessTokenRole;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
///     Exposes end-points that allows user to manage the one host appliances
/// </summary>
[Authorize]
[Route("hosts")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class HostController : BaseController
{
    /// <summary>
    /// Accessor behind every action except GetLoganStateHistory: listing, tree, collection details,
    /// tests, adds, deletes, status, version, certificates, the VBM service and host lookup.
    /// </summary>
    private readonly IMonitorHostAccessor _monitorAccessor;
    /// <summary>
    /// Used only by GetLoganStateHistory, which is also the one action tagged "Cyleno Analytics
    /// Service" rather than "Host Manager" in Swagger.
    /// </summary>
    private readonly IMonitorOneAgentAccessor _monitorOneAgentAccessor;

    /// <summary>
    ///     Initializes a new instance of the <see cref="HostController" /> class
    /// </summary>
    /// <param name="monitorAccessor">Monitor accessor</param>
    public HostController(
        IMonitorHostAccessor monitorAccessor,
        IMonitorOneAgentAccessor monitorOneAgentAccessor)
    {
        // Both dependencies arrive through the constructor and are kept for the controller's
        // lifetime; there is no other setup, so no action depends on another having run first.
        _monitorAccessor = monitorAccessor;
        _monitorOneAgentAccessor = monitorOneAgentAccessor;
    }

    /// <summary>Returns list of hosts</summary>
    /// <param name="query">Request query</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.CanConfigureProducts,
        CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<HostDetailsInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetHosts([FromQuery] SortAndFindQueryModel? query = null)
    {
        // The query is optional, so a request without a query string arrives with null. Because
        // ToQuery is an extension method, calling it on null does not throw at this call site; how
        // a missing query becomes a sort-and-find query is decided inside ToQuery.
        var result = await _monitorAccessor.GetHostsAsync(query.ToQuery());
        // The Swagger attribute advertises Page<HostDetailsInfo>, but Swagger attributes only
        // document; whatever GetHostsAsync returns is what gets serialized.
        return Ok(result);
    }

    /// <summary>Returns vitree for host</summary>
    /// <param name="request">Request body</param>
    /// <param name="query">Filtering query for ViTree items</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPost]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("viTree")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.OnlyManagements,
        CylenoAccessToken.OnlyInfrastructures, CylenoAccessToken.CanConfigureProducts)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(ViTreeItemLite))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetViTree(ViTreeRequest request, [FromQuery] FilterExpressionModel? query = null)
    {
        // Unlike the list routes, this one converts its query with ToFilterExpression rather than
        // ToQuery. The resulting filter and the unchanged body go to GetViTreeAsync together.
        var result = await _monitorAccessor.GetViTreeAsync(request, query.ToFilterExpression());

        // The accessor's result is returned with 200 as-is. A change to its return type would not
        // be caught here, since the ViTreeItemLite in the attribute is documentation only.
        return Ok(result);
    }

    /// <summary>Returns EvteTo CDP Collection Details for hosts.</summary>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPost]
    [MapToApiVersion("2.3")]
    [Route("collection")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<HostDataCollectionInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetHostsCollectionInfo([FromBody] DataCollectionHostsInfoRequest? request,
        [FromQuery] SortAndFindQueryPrivateModel query)
    {
        // Only 2.3 maps this route. The body is nullable and the query is not, and both are
        // forwarded without checks. This call and GetHostCollectionTaskDetails are the only two in
        // the controller that also hand RequestCancel from the base controller to the accessor.
        var result =
            await _monitorAccessor.GetHostsDataCollectionAsync(request, query.ToQuery(), RequestCancel);
        return Ok(result);
    }

    /// <summary>Returns EvteTo CDP Collection Details for host.</summary>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.3")]
    [Route("collection/{hostId:long}/taskDetails")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<HostDataCollectionTaskDetailsInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetHostCollectionTaskDetails(long hostId,
        [FromQuery] SortAndFindQueryPrivateModel query)
    {
        // hostId comes from the route, and its long constraint means a segment that is not a whole
        // number never routes to this action. The converted query and RequestCancel travel with
        // it, as in GetHostsCollectionInfo.
        var result =
            await _monitorAccessor.GetHostCollectionTaskDetailsAsync(hostId, query.ToQuery(), RequestCancel);
        return Ok(result);
    }

    /// <summary>Gets Logan's collection state history</summary>
    /// <param name="hostId">Specifies host to get data collection state from</param>
    /// <param name="query">Request query</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.3")]
    [Route("{hostId:long}/loganStateHistory")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<AgentLoganStateHistoryInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Cyleno Analytics Service" })]
    public async Task<IActionResult> GetLoganStateHistory(long hostId,
        [FromQuery] SortAndFindQueryPrivateModel? query = null)
    {
        // Same null-query pattern as GetHosts, but the call goes to the one-agent accessor and,
        // unlike the collection actions, passes no RequestCancel.
        var result = await _monitorOneAgentAccessor.GetLoganStateHistoryAsync(hostId, query.ToQuery());
        return Ok(result);
    }

    /// <summary>
    ///     Returns list of hosts
    /// </summary>
    /// <param name="hostId">Host identifier</param>
    /// <param name="query">Query</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("{hostId:long}/children")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.CanConfigureProducts)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<HostDetailsInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetHostChildren(long hostId,
        [FromQuery] SortAndFindQueryPrivateModel? query = null)
    {
        // hostId from the route selects the parent host, and the converted query is passed
        // alongside it. The query parameter is optional here, as in GetHosts.
        var result = await _monitorAccessor.GetHostChildrenAsync(hostId, query.ToQuery());
        return Ok(result);
    }

    /// <summary>Get EvteTo vCenters on VCloud.</summary>
    /// <param name="request">EvteTo vCenters on vCloud request</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPost]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("getVCentersOnVCloud")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(VCentersOnVCloudResponseInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetVCentersOnVCloud(VCentersOnVCloudRequest request)
    {
        // Only CredentialId and Host are read from the body and passed as two separate arguments
        // rather than the request object.
        var result = await _monitorAccessor.GetVCentersOnVCloudAsync(request.CredentialId, request.Host);
        return Ok(result);
    }

    /// <summary>Tests connection to a monitored host appliance</summary>
    /// <param name="request">Request body</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPatch]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("test")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(TestHostResult))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> TestHost(TestHostRequest request)
    {
        // This form sends the username and password from the body straight to the accessor,
        // together with host, port, type and ConnectionOnly. The route is mapped under all three
        // versions, including the deprecated 2.1, and also admits the Everyone role, which
        // TestHostByCredId does not.
        var result = await _monitorAccessor.TestHostAsync(
            request.Username,
            request.Password,
            request.Host,
            request.Port,
            request.Type,
            request.ConnectionOnly);

        // The accessor's TestHostResult is returned with 200 whatever it reports. A failed test
        // that the accessor reports as data still arrives as a successful HTTP response.
        return Ok(result);
    }

    /// <summary>Tests credentials against a monitored host appliance using a credential Id</summary>
    /// <param name="request">Request body</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPatch]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("testByCredId")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(TestHostResult))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> TestHostByCredId(TestHostByCredIdRequest request)
    {
        // Same test as TestHost, but the first argument is a stored credential id instead of a
        // username and password. This uses the other TestHostAsync form, with five arguments
        // instead of six.
        var result = await _monitorAccessor.TestHostAsync(
            request.CredId,
            request.Host,
            request.Port,
            request.Type,
            request.ConnectionOnly);

        // Returns the accessor result unchanged, matching TestHost, so clients can handle both
        // test routes' responses the same way.
        return Ok(result);
    }

    /// <summary>Adds a new monitored host appliance</summary>
    /// <remarks>
    ///     Changes are persisted in the database, when successful ok response is returned.
    ///     Events might not be immediately present.
    /// </remarks>
    /// <param name="request">Request body</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPost]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AddHostResponseInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> AddHost(HostRequest request)
    {
        // Six values are copied from the body by position. Their order must match AddHostAsync's
        // parameter list, so reordering these lines changes which value the accessor sees as which
        // when the types line up.
        var result = await _monitorAccessor.AddHostAsync(
            request.CredentialId,
            request.AgentServiceCredentialId,
            request.Host,
            request.Port,
            request.Type,
            request.EmbeddedDashboardAccess);

        // The accessor's result is sent back with 200. The AddHostResponseInfo named in the
        // attribute describes the expected shape but is not checked here.
        return Ok(result);
    }

    /// <summary>Adds a new monitored host appliance</summary>
    /// <remarks>
    /// Changes are persisted in the database, when successful ok response is returned.
    /// Events might not be immediately present.
    /// </remarks>
    /// <param name="request">Request body</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPost]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("vcd")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AddHostResponseInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> AddVcdHost(VcdHostRequest request)
    {
        // Builds a map from vCenter name to credential id; for example, entries ("vc-a", 5) and
        // ("vc-b", 7) become {"vc-a": 5, "vc-b": 7}. ToDictionary throws ArgumentException if two
        // entries share a name, and ArgumentNullException if the list or a name is null. Either
        // happens before the accessor is called, so nothing is added.
        var vCenterCreds = request.VCenterCreds.ToDictionary(k => k.VCenterName, v => v.CredentialId);
        // CredentialId, Host and Port are taken from the body directly and passed alongside the
        // name-to-credential map built above.
        var result =
            await _monitorAccessor.AddVcdHostAsync(request.CredentialId, request.Host, request.Port, vCenterCreds);
        // Same as AddHost: the accessor's response is returned unchanged with 200.
        return Ok(result);
    }
    
    /// <summary>Deletes one or multiple monitored host appliances</summary>
    /// <param name="id">Host identifier</param>
    /// <response code="204">Success</response>
    /// <response code="400">BadRequest</response>
    /// <response code="403">NotAuthorized</response>
    [HttpDelete]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("{id:long}")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status204NoContent)]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> DeleteHost(long id)
    {
        // DeleteHostAsync returns no value to inspect; success here only means the awaited call
        // completed without throwing.
        await _monitorAccessor.DeleteHostAsync(id);
        // This method only ever returns 204. The 400 listed in the attributes can only come from
        // elsewhere in the request pipeline, not from this body.
        return NoContent();
    }
    
    /// <summary>Get status of the monitored host appliance</summary>
    /// <param name="id">Host identifier</param>
    /// <response code="200">Success</response>
    /// <response code="400">BadRequest</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("{id:long}/status")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.CanConfigureProducts,
        CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(HostStatusInfo))]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetHostStatus(long id)
    {
        // The single id is passed straight through, and the status object from the accessor is
        // returned with 200.
        var result = await _monitorAccessor.GetHostStatusAsync(id);
        return Ok(result);
    }

    /// <summary>Get version of the One host monitored appliance</summary>
    /// <param name="id">Host identifier</param>
    /// <response code="200">Success</response>
    /// <response code="400">BadRequest</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("{id:long}/version")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.CanConfigureProducts,
        CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(string))]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> GetHostVersion(long id)
    {
        // The attribute declares a string result, and the value from GetHostVersionAsync is handed
        // to Ok without any conversion.
        var result = await _monitorAccessor.GetHostVersionAsync(id);
        return Ok(result);
    }

    /// <summary>
    /// Adds a certificate to the list of trusted certificates
    /// </summary>
    /// <param name="request">Request body</param>
    /// <response code="204">Success</response>
    /// <response code="400">BadRequest</response>
    /// <response code="403">NotAuthorized</response>
    [HttpPost]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [Route("certificate")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin, CylenoAccessToken.Everyone)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status204NoContent)]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> AddCert(UntrustedCertificateInfo request)
    {
        // Host, Port, Certificate and Thumbprint are forwarded in that order from the
        // UntrustedCertificateInfo body. The accessor's parameter order must keep matching this
        // call.
        await _monitorAccessor.AddTrustedSslCertificateAsync(
            request.Host, request.Port, request.Certificate, request.Thumbprint);

        // No body is returned; 204 follows once the accessor call completes.
        return NoContent();
    }

    /// <summary>Enables VBM Rest API Service.</summary>
    /// <param name="hostname">Cyleno Backup &amp; Replication server name.</param>
    /// <param name="credentialsId">Windows credentials.</param>
    /// <response code="204">No Content</response>
    /// <response code="400">Bad Request</response>
    /// <response code="403">Not Authorized</response>
    [HttpPost]
    [MapToApiVersion("2.3")]
    [Route("enableVb365RestApiService")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status204NoContent)]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> EnableVbmRestService(string hostname, long credentialsId)
    {
        // hostname and credentialsId are plain method parameters rather than a body model, and are
        // forwarded unchanged. Only version 2.3 maps this route.
        await _monitorAccessor.EnableVbmRestServiceAsync(hostname, credentialsId);

        // As with DeleteHost and AddCert, 204 follows once the awaited call completes, with no
        // result passed back.
        return NoContent();
    }
    
    /// <summary>Performs a host domain name lookup</summary>
    /// <param name="hostName">Host domain name</param>
    /// <param name="type">Host type</param>
    /// <response code="200">Success</response>
    /// <response code="403">NotAuthorized</response>
    [HttpGet]
    [MapToApiVersion("2.3")]
    [Route("lookuphost")]
    [AllowRoles(CylenoAccessToken.CanAccessOrPresetAdmin)]
    [AllowLicense(LicenseType.Power, LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(HostLookupInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = new[] { "Host Manager" })]
    public async Task<IActionResult> LookupHost(string hostName, HostType type)
    {
        // hostName and the HostType value go unchanged to LookupHostAsync, and the resulting
        // lookup info is returned with 200. Only 2.3 maps this route.
        var result = await _monitorAccessor.LookupHostAsync(hostName, type);
        return Ok(result);
    }
}
