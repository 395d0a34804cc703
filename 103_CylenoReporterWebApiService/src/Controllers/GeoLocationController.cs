/*
 * Serves HTTP endpoints under "geolocations" that maintain a list of cities and assign those
 * cities as locations of backup repositories and backup servers. Each action reads the request and
 * forwards it to the injected geolocation service with the request's abort token. It then wraps
 * whatever the service returns in a 200 response. Listing endpoints turn the bound sort-and-find
 * model into a service query with ToQuery. The repository and server endpoints also pass the
 * caller's UserExtAppUid to the service. Class-level authorization applies to every action, and
 * each action adds its own role and license attributes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Geolocation;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// Every action needs an authenticated caller and is served the same way for API versions 2.2 and
/// 2.3, with JSON as the only declared request and response content type.
/// </summary>
[Authorize]
[Route("geolocations")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class GeoLocationController : BaseController
{
    /// <summary>
    /// Set once through the constructor by dependency injection and shared by every action; this
    /// class declares no other fields.
    /// </summary>
    private readonly IGeoLocationService _geoLocationService;

    public GeoLocationController(IGeoLocationService geoLocationService)
    {
        _geoLocationService = geoLocationService;
    }

    /// <summary>
    ///     Returns available cities list
    /// </summary>
    /// <param name="query">Query string</param>
    /// <returns>Cities list</returns>
    [HttpGet]
    [Route("cities")]
    [AllowRoles(AccessTokenRole.Operator, AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator,
        AccessTokenRole.ExtendedReadOnlyUser)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success", typeof(IEnumerable<CityInfo>))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> GetCitiesList([FromQuery] SortAndFindQueryModel query = null)
    {
        // HttpContext.RequestAborted is signalled when the client disconnects, so the service can
        // stop work nobody will read. ExtendedReadOnlyUser may list cities, but plain ReadOnlyUser
        // is not in this action's role list.
        var result = await _geoLocationService.GetCitiesList(query.ToQuery(), HttpContext.RequestAborted);
        return Ok(result);
    }

    /// <summary>
    ///     Creates city
    /// </summary>
    /// <param name="request">Create city request</param>
    /// <returns>Created city</returns>
    [HttpPost]
    [Route("cities")]
    [AllowRoles(AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator, AccessTokenRole.Operator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success", typeof(CityInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> PostCity(CreateCityRequest request)
    {
        // The response body is whatever CreateCity returns, declared to clients as a CityInfo.
        var result = await _geoLocationService.CreateCity(request, HttpContext.RequestAborted);
        return Ok(result);
    }

    /// <summary>
    ///     Updates city
    /// </summary>
    /// <param name="request">Update city request</param>
    [HttpPatch]
    [Route("cities")]
    [AllowRoles(AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator, AccessTokenRole.Operator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> PatchCity(UpdateCityRequest request)
    {
        // No body is returned on success, and any exception from the service propagates before Ok
        // is reached.
        await _geoLocationService.UpdateCity(request, HttpContext.RequestAborted);
        return Ok();
    }

    /// <summary>
    ///     Delete city by identifier
    /// </summary>
    /// <param name="id">City identifier</param>
    [HttpDelete]
    [Route("cities/{id:int}")]
    [AllowRoles(AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator, AccessTokenRole.Operator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> DeleteCity(int id)
    {
        // Because of the {id:int} route constraint, a non-integer id never reaches this method.
        // For example, DELETE geolocations/cities/7 calls RemoveCity(7, ...).
        await _geoLocationService.RemoveCity(id, HttpContext.RequestAborted);
        return Ok();
    }

    /// <summary>
    ///     Returns Backup Repositories locations
    /// </summary>
    /// <param name="scope">Visible objects scope</param>
    /// <param name="query">Query string</param>
    /// <returns>Repositories locations</returns>
    [HttpGet]
    [Route("repositories")]
    [AllowRoles(AccessTokenRole.ReadOnlyUser, AccessTokenRole.Administrator, AccessTokenRole.Operator,
        AccessTokenRole.ExtendedReadOnlyUser, AccessTokenRole.LimitedAdministrator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success", typeof(Page<BpRepositoryLocationInfo>))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> GetRepositoriesLocations([FromQuery] string[] scope,
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // Unlike the city list, this call also passes the scope strings and UserExtAppUid, so the
        // page returned can differ per caller. ReadOnlyUser is allowed here.
        var result =
            await _geoLocationService.GetRepositoriesLocation(scope, query.ToQuery(), UserExtAppUid,
                HttpContext.RequestAborted);
        return Ok(result);
    }

    /// <summary>
    ///     Configure Backup Repositories location
    /// </summary>
    /// <param name="request">Backup repositories locations</param>
    [HttpPost]
    [Route("repositories")]
    [AllowRoles(AccessTokenRole.LimitedAdministrator, AccessTokenRole.Administrator, AccessTokenRole.Operator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> SetRepositoriesLocation([FromBody] SetRepositoryLocationRequest request)
    {
        // Items are applied one at a time, and each call is awaited before the next. With three
        // entries there are three sequential SetRepositoriesLocation calls. If the second call
        // throws, the first has already been sent, the third is never sent, and nothing here
        // undoes the first. An empty list makes no calls and still returns 200.
        foreach (var item in request.RepositoriesLocations)
            await _geoLocationService.SetRepositoriesLocation(item.BackupId, item.RepositoryUid, item.CityId,
                UserExtAppUid, HttpContext.RequestAborted);

        return Ok();
    }

    /// <summary>
    ///     Returns Backup Servers locations
    /// </summary>
    /// <param name="scope">Visible objects scope</param>
    /// <param name="query">Query string</param>
    /// <returns>Backup Servers locations</returns>
    [HttpGet]
    [Route("servers")]
    [AllowRoles(AccessTokenRole.ReadOnlyUser, AccessTokenRole.Administrator, AccessTokenRole.Operator,
        AccessTokenRole.ExtendedReadOnlyUser, AccessTokenRole.LimitedAdministrator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success", typeof(Page<BpServerLocationInfo>))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> GetBpServersLocations([FromQuery] string[] scope,
        [FromQuery] SortAndFindQueryModel query = null)
    {
        // Mirrors the repository listing: scope, the converted query and UserExtAppUid go to the
        // service, and the page it returns becomes the body.
        var result =
            await _geoLocationService.GetBpServersLocationAsync(scope, query.ToQuery(), UserExtAppUid, HttpContext.RequestAborted);
        return Ok(result);
    }

    /// <summary>
    ///     Configure Backup Servers location
    /// </summary>
    /// <param name="request">Backup Servers locations</param>
    [HttpPost]
    [Route("servers")]
    [AllowRoles(AccessTokenRole.Operator, AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.Community, LicenseType.Enterprise, LicenseType.Evaluation)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Backup Repositories Locations" })]
    public async Task<IActionResult> SetBpServersLocation([FromBody] SetBpServersLocationRequest request)
    {
        // This endpoint allows fewer roles than the other write endpoints: only Operator and
        // Administrator, not LimitedAdministrator. Each item carries no repository id, so each
        // call sets one server's city by BackupId. The sequential behaviour of the repository loop
        // applies here too, with no rollback of earlier items.
        foreach (var item in request.ServersLocation)
            await _geoLocationService.SetBpServersLocation(item.BackupId, item.CityId, UserExtAppUid,
                HttpContext.RequestAborted);

        return Ok();
    }
}
