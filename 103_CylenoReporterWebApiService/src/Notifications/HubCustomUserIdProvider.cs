/*
 * Gives SignalR the value of the connection user's Sid claim as its user id, which SendUserAsync
 * targets. Connections without one log "N/A" and get a null id.
 */
using Microsoft.AspNetCore.SignalR;
using System.Security.Claims;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.WebApiService.Notifications;

using static StructuredLogging.LogExtensions;
using static StructuredLogging.LogProvider;

public class HubCustomUserIdProvider : IUserIdProvider
{
    public virtual string GetUserId(HubConnectionContext connection)
    {
        // The null-conditional only guards a null User.
        string sid = connection.User?.Identity.TryGetString(ClaimTypes.Sid);
        Log.FunctionInfo("UserId: \"" + (sid ?? "N/A") + "\"");
        return sid;
    }
}
