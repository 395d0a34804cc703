/*
 * Serves read-only endpoints under protectedData/vb365 for protected users, groups, sites and
 * teams. Each kind has four endpoints: a listing, a restore-point listing, one item by
 * organization, and that item's restore points. Every action is a pass-through: it takes route
 * GUIDs and, for lists, a sort-and-find query model, turns the model into a query with ToQuery,
 * awaits one call on the injected manager and returns the result through Ok. The only state is
 * that manager reference, set in the constructor. Two parallel sets of actions share the same
 * routes, and MapToApiVersion sends version 2.1 to the first set and versions 2.2 and 2.3 to the
 * second, 2-suffixed set.
 */
using System;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Swashbuckle.AspNetCore.Annotations;
using ProducesAttribute = Microsoft.AspNetCore.Mvc.ProducesAttribute;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
	/// <summary>
	/// The class-level attributes apply to every action below: authorization, the PublicApi filter,
	/// JSON content types and the three declared API versions. The route prefix is joined with each
	/// action's relative Route, so "users" becomes protectedData/vb365/users. Version 2.1 is
	/// declared with Deprecated = true, but it is still declared, so the actions mapped to it keep
	/// being routed. Each version named by a MapToApiVersion below is one of these three.
	/// </summary>
	[Microsoft.AspNetCore.Authorization.Authorize]
	[Microsoft.AspNetCore.Mvc.Route("protectedData/vb365")]
	[PublicApi]
    [Produces("application/json")]
	[Consumes("application/json")]
	[ApiVersion("2.1", Deprecated = true)]
	[ApiVersion("2.2")]
	[ApiVersion("2.3")]
	public class ProtectedDataVb365Controller : BaseController
	{
		/// <summary>
		/// This is the controller's sole dependency and its only state. Every action forwards to
		/// it, so sorting, searching, paging and item lookup are not done in this class.
		/// </summary>
		private readonly IProtectedDataVb365Manager _protectedDataVb365Manager;

		/// <summary>
		/// ASP.NET Core dependency injection supplies the manager each time it creates the
		/// controller for a request. The reference is stored unchanged and is never reassigned.
		/// </summary>
		public ProtectedDataVb365Controller(IProtectedDataVb365Manager protectedDataVb365Manager)
		{
			_protectedDataVb365Manager = protectedDataVb365Manager;
		}

		/// <summary>
		/// Version 2.1 listing of all protected users. The query model is bound from the query
		/// string, and the manager's page is returned as the 200 body. The same relative route is
		/// served for 2.2 and 2.3 by GetAllVbm365ProtectedUsers2, and only the request's resolved
		/// API version decides which method runs.
		/// </summary>
		[Microsoft.AspNetCore.Mvc.HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("users")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedUserInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedUsers")]
		public async Task<IActionResult> GetAllVbm365ProtectedUsers([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			// The parameter defaults to null. ToQuery is an extension method, so calling it on a
			// null reference does not throw at this call site; the null case is left to the
			// extension itself.
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedUsersAsync(query.ToQuery());
			// Ok wraps whatever the manager returned. With the default MVC output formatters, a
			// null result is sent as 204 No Content rather than as a 200 with a body.
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 restore points across all protected users. "restorePoints" is a literal
		/// segment, so this route cannot be confused with the
		/// organizations/{organizationUid}/users/{userUid} pattern, which begins with a different
		/// literal.
		/// </summary>
		[Microsoft.AspNetCore.Mvc.HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("users/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedUserRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedUserRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedUserRestorePoints([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			// The manager call is awaited before Ok is built. Any exception it throws therefore
			// leaves the action unhandled here, and no error response is shaped in this class.
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedUserRestorePointsAsync(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 lookup of one user in one organization. Both segments carry the guid route
		/// constraint, so a path such as organizations/abc/users/… matches no route and this action
		/// never runs; text that is not a GUID never reaches the manager.
		/// </summary>
		[Microsoft.AspNetCore.Mvc.HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/users/{userUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedUserInfo))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedUserByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedUserByOrganization(Guid organizationUid, Guid userUid)
        {
			// No query model is taken, because the result is a single Vb365ProtectedUserInfo
			// rather than a page. The two GUIDs are passed on in route order.
			var result = await _protectedDataVb365Manager.GetVb365ProtectedUserByOrganizationAsync(organizationUid, userUid);
			return Ok(result);
        }

		/// <summary>
		/// Version 2.1 restore points of one user in one organization. It combines the two route
		/// GUIDs with the optional query model, so the manager selects the user and applies the
		/// sort-and-find query to that user's restore points.
		/// </summary>
		[Microsoft.AspNetCore.Mvc.HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/users/{userUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedUserRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedUserByOrganizationRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedUserByOrganizationRestorePoints(Guid organizationUid, Guid userUid, [Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
        {
			// Only query is marked FromQuery. The two GUIDs therefore come from route values, and
			// everything the query model binds comes from the query string.
			var result = await _protectedDataVb365Manager.GetVb365ProtectedUserByOrganizatonRestorePointsAsync(organizationUid, userUid, query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 listing of all protected groups. It is shaped exactly like the users listing
		/// and differs only in the manager method and the documented
		/// Page&lt;Vb365ProtectedGroupInfo&gt; body.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("groups")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedGroupInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedGroups")]
		public async Task<IActionResult> GetAllVbm365ProtectedGroups([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedGroupsAsync(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 restore points across all protected groups. It uses the same optional,
		/// query-string-bound model as the other collection listings.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("groups/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedGroupRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedGroupRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedGroupRestorePoints([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			// The converted query is the manager's only input here, so paging and ordering for
			// this listing are controlled entirely by the query string.
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedGroupRestorePointsAsync(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 lookup of one group in one organization. Both GUID segments are constrained,
		/// and the single item is returned without a query model.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/groups/{groupUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedGroupInfo))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedGroupByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedGroupByOrganization(Guid organizationUid, Guid groupUid)
        {
			var result = await _protectedDataVb365Manager.GetVb365ProtectedGroupByOrganizationAsync(organizationUid, groupUid);
			return Ok(result);
        }

		/// <summary>
		/// Version 2.1 restore points of one group in one organization. Unlike its user, site and
		/// team siblings, it takes no query parameter and builds the model in the body instead. Its
		/// Swagger response names IPage&lt;Vb365ProtectedGroupRestorePointInfo&gt;, whereas the
		/// other list endpoints name a concrete Page type.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/groups/{groupUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(IPage<Vb365ProtectedGroupRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedGroupByOrganizationRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedGroupByOrganizationRestorePoints(Guid organizationUid, Guid groupUid)
		{
			// A new model starts with its constructor defaults, and any property the request does
			// not supply keeps that default after binding.
			var query = new SortAndFindQueryModel();
			// TryUpdateModelAsync fills the model from the controller's value providers, which by
			// default include route values as well as the query string. It records conversion
			// errors in ModelState. The action goes on to the manager whatever the call returns,
			// using whatever values were bound.
			await TryUpdateModelAsync(query);
			// Because the model was created just above, query is never null when ToQuery runs
			// here.
			var result = await _protectedDataVb365Manager.GetVb365ProtectedGroupByOrganizationRestorePointsAsync(organizationUid, groupUid, query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 listing of all protected sites. It follows the same pattern: bind the
		/// optional query model, convert it, await the manager and return a page.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("sites")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedSiteInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedSites")]
		public async Task<IActionResult> GetAllVbm365ProtectedSites([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedSitesAsync(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 restore points across all protected sites, bound and converted the same way
		/// as the other restore-point listings.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("sites/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedSiteRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedSiteRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedSiteRestorePoints([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
        {
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedSiteRestorePointsAsync(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 lookup of one site in one organization. The guid constraints on both
		/// segments decide route matching before any code here runs.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/sites/{siteUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedSiteInfo))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedSiteByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedSiteByOrganization(Guid organizationUid, Guid siteUid)
        {
			// The site GUID is passed in second position, matching the order of the route
			// segments.
			var result = await _protectedDataVb365Manager.GetVb365ProtectedSiteByOrganizationAsync(organizationUid, siteUid);
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 restore points of one site in one organization. Its action name omits
		/// "ByOrganization", unlike the user, group and team equivalents. The 2.2 and 2.3 action
		/// below uses the same name, so the two versions stay paired under one action name.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/sites/{siteUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedSiteRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedSiteRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedSiteRestorePoints(Guid organizationUid, Guid siteUid, [Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
        {
			// The manager method does include ByOrganization in its name, even though the action
			// name above does not.
			var result = await _protectedDataVb365Manager.GetVb365ProtectedSiteByOrganizationRestorePointsAsync(organizationUid, siteUid, query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 listing of all protected teams, with the same optional query-string model as
		/// the other listings.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("teams")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedTeamInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedTeams")]
		public async Task<IActionResult> GetAllVbm365ProtectedTeams([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedTeamsAsync(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 restore points across all protected teams.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("teams/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedTeamRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedTeamRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedTeamRestorePoints([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVb365ProtectedTeamRestorePointsAsync(query.ToQuery());
			return Ok(result);
		}
		/// <summary>
		/// Version 2.1 lookup of one team in one organization. Both GUID segments are constrained,
		/// and no query model is taken.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/teams/{teamUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedTeamInfo))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedTeamByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedTeamByOrganization(Guid organizationUid, Guid teamUid)
		{
			var result = await _protectedDataVb365Manager.GetVb365ProtectedTeamByOrganizationAsync(organizationUid, teamUid);
			return Ok(result);
		}

		/// <summary>
		/// Version 2.1 restore points of one team in one organization. This is the last of the
		/// sixteen version 2.1 actions, four for each of users, groups, sites and teams.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.1")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/teams/{teamUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedTeamRestorePointInfo>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedTeamByOrganizationRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedTeamByOrganizationRestorePoints(Guid organizationUid, Guid teamUid, [Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetVb365ProtectedTeamByOrganizationRestorePointsAsync(organizationUid, teamUid, query.ToQuery());
			return Ok(result);
		}



		/// <summary>
		/// This is the first of the actions mapped to both 2.2 and 2.3, so those two versions get
		/// identical behavior from one method. It shares its route and ActionName with the 2.1
		/// method above. The C# name carries a 2 suffix because both methods take the same
		/// parameter types and could not otherwise be declared side by side.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("users")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedUserInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedUsers")]
		public async Task<IActionResult> GetAllVbm365ProtectedUsers2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			// The 2.2 and 2.3 path calls the manager's 2-suffixed method, which is declared to
			// return the 2-suffixed info types documented in SwaggerResponse.
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedUsersAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points across all protected users. Routing is the same as in
		/// 2.1, and the documented body changes to Page&lt;Vb365ProtectedUserRestorePointInfo2&gt;.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("users/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedUserRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedUserRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedUserRestorePoints2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedUserRestorePointsAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 lookup of one user in one organization. It has the same (Guid, Guid)
		/// signature as the 2.1 method, which is why only the method name differs while the action
		/// name matches.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/users/{userUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedUserInfo2))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedUserByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedUserByOrganization2(Guid organizationUid, Guid userUid)
		{
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedUserByOrganizationAsync2(organizationUid, userUid);
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points of one user in one organization. The route GUIDs
		/// identify the user, and the query string shapes the page.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/users/{userUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedUserRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedUserByOrganizationRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedUserByOrganizationRestorePoints2(Guid organizationUid, Guid userUid, [Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedUserByOrganizatonRestorePointsAsync2(organizationUid, userUid, query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 listing of all protected groups, returning the 2-suffixed group info
		/// in a page.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("groups")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedGroupInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedGroups")]
		public async Task<IActionResult> GetAllVbm365ProtectedGroups2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedGroupsAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points across all protected groups. Unlike the
		/// by-organization group endpoint, this one binds its query as a parameter.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("groups/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedGroupRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedGroupRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedGroupRestorePoints2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedGroupRestorePointsAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 lookup of one group in one organization. An unmatched GUID format
		/// ends at routing, as with the other constrained routes.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/groups/{groupUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedGroupInfo2))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedGroupByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedGroupByOrganization2(Guid organizationUid, Guid groupUid)
		{
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedGroupByOrganizationAsync2(organizationUid, groupUid);
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points of one group in one organization. The Swagger
		/// response again names the IPage interface rather than a concrete Page type.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/groups/{groupUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(IPage<Vb365ProtectedGroupRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedGroupByOrganizationRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedGroupByOrganizationRestorePoints2(Guid organizationUid, Guid groupUid)
		{
			// As in 2.1, the query model is bound from the request here rather than as a parameter.
			var query = new SortAndFindQueryModel();
			// With the empty prefix used by this overload, properties are matched by name. Any
			// property of the query model named like a route value, such as organizationUid, would
			// therefore also be filled from the route.
			await TryUpdateModelAsync(query);
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedGroupByOrganizationRestorePointsAsync2(organizationUid, groupUid, query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 listing of all protected sites, documented as
		/// Page&lt;Vb365ProtectedSiteInfo2&gt;.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("sites")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedSiteInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedSites")]
		public async Task<IActionResult> GetAllVbm365ProtectedSites2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedSitesAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points across all protected sites.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("sites/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedSiteRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedSiteRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedSiteRestorePoints2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedSiteRestorePointsAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 lookup of one site in one organization. It returns a single
		/// Vb365ProtectedSiteInfo2 with no paging input.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/sites/{siteUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedSiteInfo2))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedSiteByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedSiteByOrganization2(Guid organizationUid, Guid siteUid)
		{
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedSiteByOrganizationAsync2(organizationUid, siteUid);
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points of one site in one organization. It repeats the 2.1
		/// action name without "ByOrganization", so both versions resolve to the same name.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/sites/{siteUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedSiteRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedSiteRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedSiteRestorePoints2(Guid organizationUid, Guid siteUid, [Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedSiteByOrganizationRestorePointsAsync2(organizationUid, siteUid, query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 listing of all protected teams, with the optional query model
		/// converted before the manager call.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("teams")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedTeamInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedTeams")]
		public async Task<IActionResult> GetAllVbm365ProtectedTeams2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedTeamsAsync2(query.ToQuery());
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points across all protected teams.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("teams/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedTeamRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetAllVbm365ProtectedTeamRestorePoints")]
		public async Task<IActionResult> GetAllVbm365ProtectedTeamRestorePoints2([Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			var result = await _protectedDataVb365Manager.GetAllVbm365ProtectedTeamRestorePointsAsync2(query.ToQuery());
			return Ok(result);
		}
		/// <summary>
		/// Version 2.2 and 2.3 lookup of one team in one organization. Its route, roles and license
		/// declaration match the 2.1 action exactly; only the version mapping, method name and
		/// result type differ.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/teams/{teamUid:guid}")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Vb365ProtectedTeamInfo2))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedTeamByOrganization")]
		public async Task<IActionResult> GetVbm365ProtectedTeamByOrganization2(Guid organizationUid, Guid teamUid)
		{
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedTeamByOrganizationAsync2(organizationUid, teamUid);
			return Ok(result);
		}

		/// <summary>
		/// Version 2.2 and 2.3 restore points of one team in one organization. Every action in this
		/// class declares the same four roles and the Full license type, so any change to access
		/// has to be repeated on each action.
		/// </summary>
		[HttpGet]
		[MapToApiVersion("2.2")]
		[MapToApiVersion("2.3")]
		[Microsoft.AspNetCore.Mvc.Route("organizations/{organizationUid:guid}/teams/{teamUid:guid}/restorePoints")]
		[AllowRoles(AccessTokenRole.VAO, AccessTokenRole.Administrator, AccessTokenRole.User, AccessTokenRole.ApiClientCredentials)]
		[AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Full)]
		[SwaggerResponse(200, "Success", typeof(Page<Vb365ProtectedTeamRestorePointInfo2>))]
		[SwaggerResponse(403)]
		[SwaggerOperation(Tags = new[] { "Cyleno Backup for Microsoft 365 Protected Data" })]
		[ActionName("GetVbm365ProtectedTeamByOrganizationRestorePoints")]
		public async Task<IActionResult> GetVbm365ProtectedTeamByOrganizationRestorePoints2(Guid organizationUid, Guid teamUid, [Microsoft.AspNetCore.Mvc.FromQuery] SortAndFindQueryModel query = null)
		{
			// As in every other action, there is no branching here. The response depends entirely
			// on what the manager returns for these two GUIDs and the converted query.
			var result = await _protectedDataVb365Manager.GetVbm365ProtectedTeamByOrganizationRestorePointsAsync2(organizationUid, teamUid, query.ToQuery());
			return Ok(result);
		}
	}
}
