/*
 * Serves a "search" endpoint that returns a page of results and a "count" endpoint that returns
 * only totals. Both pass the caller's UserId and the RequestCancel token to the injected global
 * search manager. Both read the request from a POST body, but only the paged search also takes
 * sort-and-find query parameters.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.GlobalSearch;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers;

[Authorize]
[Route("search")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class GlobalSearchController : BaseController
{
    /// <summary>
    /// Set once through the constructor and shared by both actions.
    /// </summary>
    private readonly IGlobalSearchManager _globalSearchManager;

    public GlobalSearchController(IGlobalSearchManager globalSearchManager)
    {
        _globalSearchManager = globalSearchManager;
    }

    /// <summary>
    ///     Returns search results
    /// </summary>
    /// <param name="request">Search request</param>
    /// <param name="query">Sort and session settings</param>
    /// <returns>Search results</returns>
    [HttpPost]
    [Route("")]
    [AllowRoles(AccessTokenRole.ReadOnlyUser, AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(Page<SearchResult>))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Global Search" })]
    public async Task<IActionResult> Search(SearchRequest request, [FromQuery] SortAndFindQueryModel query = null)
    {
        // Allowed for ReadOnlyUser, LimitedAdministrator and Administrator under Community or
        // Enterprise licenses; Evaluation licenses and Operator are not listed, unlike most
        // geolocation endpoints. The caller is identified by UserId rather than the UserExtAppUid
        // used by the geolocation listings.
        var result = await _globalSearchManager.SearchAsync(request, UserId, query.ToQuery(), RequestCancel);
        return Ok(result);
    }

    /// <summary>
    ///     Returns search count result
    /// </summary>
    /// <param name="request">Search request</param>
    /// <returns>Search count result</returns>
    [HttpPost]
    [Route("count")]
    [AllowRoles(AccessTokenRole.ReadOnlyUser, AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise)]
    [SwaggerResponse(200, "Success", typeof(SearchCountResult))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Global Search" })]
    public async Task<IActionResult> SearchCount(SearchCountRequest request)
    {
        // Takes no sort-and-find query because it returns a single SearchCountResult rather than a
        // page; roles and licenses match Search.
        var result = await _globalSearchManager.SearchCountAsync(request, UserId, RequestCancel);
        return Ok(result);
    }
}
