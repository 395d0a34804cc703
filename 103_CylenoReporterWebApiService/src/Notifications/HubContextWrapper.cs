/*
 * Pushes NotificationData to a chosen set of SignalR clients through the hub context by invoking
 * the client-side method named Send.
 */
using Microsoft.AspNetCore.SignalR;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;

namespace Cyleno.Reporter.WebApiService.Notifications;

public class HubContextWrapper : IHubContextWrapper
{
    private readonly IHubContext<NotificationHub> _context;

    public HubContextWrapper(IHubContext<NotificationHub> context)
    {
        this._context = context;
    }

    public async Task Send(System.Collections.Generic.IReadOnlyList<string> clientIds, NotificationData data)
    {
        // With a null context, the task completes without sending anything.
        if (this._context != null)
        {
            await this._context.Clients.Clients(clientIds).SendAsync("Send", data);
        }
    }
}
