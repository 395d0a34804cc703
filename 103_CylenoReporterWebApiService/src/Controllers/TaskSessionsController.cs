/*
 * Exposes REST endpoints under "dataCollection" that report the status, sessions and schedule of
 * data collecting, change that schedule, start or stop collecting, and receive two change
 * notifications. Every action forwards straight to the one ICollectingManager captured from the
 * primary constructor. Except for PatchSchedule, each action wraps the outcome in an explicit 200
 * response. Unlike schedule management, no UserId is passed on, so the manager is called without a
 * per-user argument. The controller holds no state besides the manager reference and leaves call
 * order to the manager.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Collectors;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// Class-level Authorize still covers every action, including the one marked IgnoreRoles and
/// IgnoreLicense, since none of them carries AllowAnonymous.
/// </summary>
[Authorize]
[Route("dataCollection")]
[PublicApi]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class TaskSessionsController(ICollectingManager collecting) : BaseController
{

    /// <summary>
    /// Read-only property initialized once from the primary constructor parameter, so all actions
    /// of a controller instance share the same manager.
    /// </summary>
    private ICollectingManager Collecting { get; } = collecting;

    /// <summary>
    /// Get collecting status
    /// </summary>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CollectingStatus))]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.Portal)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpGet, Route("status")]
    public async Task<IActionResult> GetCollectingStatus()
    {
        // Read-only endpoint open to the User and Portal roles; the manager's CollectingStatus is
        // returned unmodified.
        var result = await Collecting.GetCollectingStatus();
        return Ok(result);
    }

    /// <summary>
    /// Get tasks sessions
    /// </summary>
    /// <param name="query">Paging/sorting/filtering params</param>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="400">Bad request</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<CollectingSessionInfo>))]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.Portal)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpGet, Route("tasks")]
    public async Task<IActionResult> GetSessions([FromQuery] SortAndFindQueryModel? query = null)
    {
        // ToQuery is an extension method, so a null query still reaches it. The session page is
        // not narrowed by user here, because no UserId is passed.
        var result = await Collecting.GetSessions(query.ToQuery());
        return Ok(result);
    }

    /// <summary>
    /// Get collecting schedule
    /// </summary>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SchedulePlan))]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.Portal)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpGet, Route("schedule")]
    public async Task<IActionResult> GetSchedule()
    {
        // Returns the same SchedulePlan type that PatchSchedule accepts, so a client can read it,
        // edit it and send it back.
        var result = await Collecting.GetCollectingSchedule();
        return Ok(result);
    }

    /// <summary>
    /// Set collecting schedule
    /// </summary>
    /// <param name="schedule">Schedule</param>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="400">Bad request</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpPatch, Route("schedule")]
    public Task PatchSchedule(SchedulePlan schedule)
    {
        // The manager's Task is returned directly instead of being awaited. MVC treats a completed
        // non-generic Task action as an empty 200 result, and an exception from the manager still
        // surfaces through the returned task. Only the User role may change the schedule.
        return Collecting.SetCollectingSchedule(schedule);
    }

    /// <summary>
    /// Start collecting task
    /// </summary>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpPost, Route("start")]
    public async Task<IActionResult> StartCollecting()
    {
        // Start and stop are limited to the User role. The controller does not check whether
        // collecting is already running and leaves that to the manager.
        await Collecting.StartCollecting();
        return Ok();
    }

    /// <summary>
    /// Stop collecting task
    /// </summary>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpPost, Route("stop")]
    public async Task<IActionResult> StopCollecting()
    {
        // 200 is sent only after the awaited stop call returns; if it throws, the exception
        // surfaces instead.
        await Collecting.StopCollecting();
        return Ok();
    }

    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.DomainUser)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpPost, Route("changed")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> CollectingTaskChanged()
    {
        // Hidden from the API explorer and without a summary, this endpoint only tells the manager
        // that the collecting task changed. Unlike start and stop, it also admits DomainUser.
        await Collecting.CollectingTaskChanged();
        return Ok();
    }

    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [IgnoreRoles]
    [IgnoreLicense]
    [ApiExplorerSettings(IgnoreApi = true)]
    [SwaggerOperation(Tags = new[] { "Task Sessions" })]
    [HttpPost, Route("updatebusinessview")]
    public async Task<IActionResult> UpdateBusinessView()
    {
        // Also hidden from the API explorer. It carries IgnoreRoles and IgnoreLicense in place of
        // the role and license lists used elsewhere, and its only work is the manager's
        // UpdateBusinessView call.
        await Collecting.UpdateBusinessView();
        return Ok();
    }
}
