/*
 * Exposes REST endpoints under "schedules" that list, delete, and enable or disable scheduled
 * tasks, test a file-system delivery script, and check whether email settings are configured. Each
 * action is a thin pass-through. It forwards its bound input to the injected ITaskManager or
 * IEmailService, adding the UserId inherited from BaseController for the schedule operations, then
 * wraps the awaited result in a 200 response. Both services are set once in the constructor, and
 * the controller keeps no other state, so actions can be called in any order.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// Authorize at class level covers every action. Each action then lists its own roles and licenses,
/// and the ApiVersion list keeps 2.1 routable while marking it deprecated.
/// </summary>
[Authorize]
[Route("schedules")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class ScheduleManagementController : BaseController
{
    /// <summary>
    /// Task manager that does all the schedule work; every schedule action passes it UserId along
    /// with the request data.
    /// </summary>
    private ITaskManager scheduler;
    /// <summary>
    /// Used only by CheckEmailSettings; no other action touches it.
    /// </summary>
    private IEmailService emailService;
    public ScheduleManagementController(ITaskManager scheduler, IEmailService emailService) 
    {
        this.scheduler = scheduler;
        this.emailService = emailService;
    }

    /// <summary>
    /// Get schedules
    /// </summary>
    /// <param name="query">Paging/sorting/filtering params</param>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="400">Bad request</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<CommonScheduleInfo>))]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.DomainUser, AccessTokenRole.Portal)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Schedule Management" })]
    [HttpGet, Route("")]
    public async Task<IActionResult> GetSchedules([FromQuery] SortAndFindQueryModel? query = null)
    {
        // ToQuery is an extension method, so it is invoked even when no query string was bound and
        // query is null; how that case becomes a query is up to ToQuery. The page from the manager
        // is returned unchanged.
        var result = await scheduler.GetAllTask(UserId, query.ToQuery());
        return Ok(result);
    }

    /// <summary>
    /// Delete schedules
    /// </summary>
    /// <param name="scheduleIds">Schedule identifiers</param>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="400">Bad request</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.DomainUser, AccessTokenRole.Client)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Schedule Management" })]
    [HttpDelete, Route("")]
    public async Task<IActionResult> DeleteSchedules([FromBody] int[] scheduleIds)
    {
        // The whole id array goes to the manager in one call together with UserId, and an empty
        // array is passed through as is. 200 is returned only after the await completes, so an
        // exception from the manager replaces it.
        await scheduler.DeleteTasks(scheduleIds, UserId);
        return Ok();
    }


    /// <summary>
    /// Set schedules enabled state
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="400">Bad request</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", null)]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.DomainUser, AccessTokenRole.Client)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager)]
    [SwaggerOperation(Tags = new[] { "Schedule Management" })]
    [HttpPost, Route("state")]
    public async Task<IActionResult> PostSchedulesEnabled(SchedulesEnableRequest request)
    {
        // Unlike the other schedule actions, this one leaves Legacy out of its license list. A
        // single Enabled flag is sent together with the whole list of ids.
        await scheduler.EnableTasks(request.ScheduleIds, request.Enabled, UserId);
        return Ok();
    }

    /// <summary>
    /// Check script configuration
    /// </summary>
    /// <param name="deliveryConfig">Schedule checking config.</param>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="400">Bad request</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CheckingResult))]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, null)]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.DomainUser, AccessTokenRole.Client)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Schedule Management" })]
    [HttpPost, Route("checkScriptConfig")]
    public async Task<IActionResult> CheckScriptConfig(TestFileSystemDeliveryConfig deliveryConfig)
    {
        // The controller returns the CheckingResult with 200 whatever it contains, so a failed
        // script check still arrives as a successful HTTP response that the client must inspect.
        var checkingResult = await scheduler.CheckScheduleScript(deliveryConfig, UserId);
        return Ok(checkingResult);
    }

    /// <summary>
    /// Check email settings.
    /// </summary>
    /// <returns></returns>
    /// <response code="200">Success</response>
    /// <response code="403">Access denied</response>
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CheckingResult))]
    [SwaggerResponse(StatusCodes.Status403Forbidden, null, null)]
    [AllowRoles(AccessTokenRole.User, AccessTokenRole.DomainUser, AccessTokenRole.Client, AccessTokenRole.Portal)]
    [AllowLicense(LicenseType.Server, LicenseType.EnterpriseManager, LicenseType.Legacy)]
    [SwaggerOperation(Tags = new[] { "Schedule Management" })]
    [HttpGet, Route("checkEmailSettings")]
    public async Task<IActionResult> CheckEmailSettings()
    {
        // Takes no input and passes no UserId. It is the only schedule action that admits both
        // Client and Portal roles.
        var checkingResult = await emailService.CheckEmailSettingsConfiguredAsync();
        return Ok(checkingResult);
    }
}
