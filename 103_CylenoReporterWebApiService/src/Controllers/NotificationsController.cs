/*
 * Serves the calling user's notification bell over HTTP, with one action that lists notifications
 * and one that removes a notification. Both actions pass the user ID from the base controller to
 * the injected notification bell service. Listing can order or narrow the service result with a
 * sort-and-find query before returning it. Removal turns a false result from the service into an
 * exception rather than a status code.
 */
namespace Cyleno.Reporter.WebApiService.Controllers;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

using One.Enums;

using Services;

using Filters;

using Shared.Exceptions;
using Shared.Infos.NotificationBell;
using Shared.Interfaces.NotificationBell;

using SortAndFind.Extensions;
using SortAndFind.Abstractions.Extensions;

using Swashbuckle.AspNetCore.Annotations;

using AllowRolesAttribute = Filters.AllowRolesAttribute;
using SortAndFindQueryModel = SortAndFind.Abstractions.Models.SortAndFindQueryModel;


[Authorize]
[Route("notifications")]
[ApiVersion("2.1", Deprecated = true), ApiVersion("2.2"), ApiVersion("2.3")]
[Produces(System.Net.Mime.MediaTypeNames.Application.Json)]
[Consumes(System.Net.Mime.MediaTypeNames.Application.Json)]
public class NotificationsController : BaseController
{
    private readonly INotificationBellService _notificationBellService;

    public NotificationsController(INotificationBellService notificationBellService)
    {
        _notificationBellService = notificationBellService;
    }

    [HttpGet]
    [Route("")]
    [AllowRoles(AccessTokenRole.GlobalAdmin, AccessTokenRole.TenantAdmin, AccessTokenRole.SelfServiceAdmin, AccessTokenRole.SelfServiceUser, AccessTokenRole.AuthenticationService, AccessTokenRole.ExpertRole, AccessTokenRole.EnterpriseManager)]
    [AllowWithoutSync]
    [IgnoreLockAccess]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(IEnumerable<NotificationInfo>))]
    [SwaggerOperation(Tags = new[] { "Notifications", })]
    public async Task<IActionResult> GetNotifications([FromQuery] SortAndFindQueryModel? query = null)
    {
        var notifications = await _notificationBellService
            .GetNotifications(this.UserId);

        // Without query-string parameters the query stays null, and the service result is returned
        // unchanged.
        if (query is not null)
        {
            // The query is applied after the service has loaded the user's notifications, so it
            // shapes only that set.
            notifications = notifications.ApplyQuery(query.ToQuery());
        }

        return this.Ok(notifications);
    }

    [HttpDelete]
    [Route("{id:long}/remove")]
    [AllowRoles(AccessTokenRole.GlobalAdmin, AccessTokenRole.TenantAdmin, AccessTokenRole.SelfServiceAdmin, AccessTokenRole.SelfServiceUser, AccessTokenRole.AuthenticationService, AccessTokenRole.ExpertRole)]
    [AllowWithoutSync]
    [IgnoreLockAccess]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", Type = null)]
    [SwaggerResponse(StatusCodes.Status400BadRequest, null, Type = null)]
    [SwaggerOperation(Tags = new[] { "Notifications", })]
    public async Task<IActionResult> RemoveNotification(long id)
    {
        var isRemoved = await _notificationBellService
            .TryRemoveUserNotification(id, this.UserId);

        // A false result is thrown as ObjectNotFoundException, so whatever handles that exception
        // decides the response.
        if (!isRemoved)
        {
            throw new ObjectNotFoundException($"Cannot find notification with ID \"{id}\"");
        }

        return this.Ok();
    }
}
