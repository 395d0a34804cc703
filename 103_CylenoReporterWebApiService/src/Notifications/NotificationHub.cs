/*
 * Tracks hub connections in ConnectionsStore. A connection with an integer "UserId" claim is
 * stored as a user connection. Otherwise one with a GUID "CrAppId" claim is stored as a
 * backup-client connection. A connection with neither claim is not stored. On disconnect the
 * stored entry is removed and logged by kind. NotificationService reads the same store to find
 * broadcast targets.
 */
using Microsoft.AspNetCore.SignalR;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.WebApiService.Notifications;

using Newtonsoft.Json;
using static StructuredLogging.LogExtensions;
using static StructuredLogging.LogProvider;

public class NotificationHub : Hub
{
    public override async Task OnDisconnectedAsync(Exception error)
    {
        // Removal and lookup happen in one step. A null result falls through to the unknown-client
        // log.
        var connection = ConnectionsStore.RemoveConnection(Context.ConnectionId);

        if (connection is not null)
        {
            // UserId is checked before ExtAppUid, mirroring the claim order used when the entry
            // was stored.
            if (connection.UserId is not null)
            {
                Log.Info("Client disconnected. UserId: {0}, Id: {1}", connection.UserId, Context.ConnectionId);
                return;
            }

            if (connection.ExtAppUid is not null)
            {
                Log.Info("Backup client disconnected. ExtAppUid: {0}, Id: {1}", connection.ExtAppUid, Context.ConnectionId);
                return;
            }
        }

        // An unknown client is logged only if its connection was not aborted.
        if (!Context.ConnectionAborted.IsCancellationRequested)
        {
            Log.Info("Unknown client disconnected. Id: {0}", Context.ConnectionId);
        }
    }

    public override async Task OnConnectedAsync()
    {
        // The UserId claim wins, so a principal carrying both claims is stored only as a user
        // connection.
        var userId = Context.User?.Identity.TryGetInt("UserId");
        if (userId is not null)
        {
            ConnectionsStore.AddConnection(new Shared.Notifications.Connection
            {
                Id = Context.ConnectionId,
                UserId = userId
            });
            Log.Info("New client connected. UserId: {0}, Id: {1}", userId, Context.ConnectionId);
            return;
        }
        
        var crAppExtUid = Context.User?.Identity.TryGetGuid("CrAppId");
        if (crAppExtUid is not null)
        {
            ConnectionsStore.AddConnection(new Shared.Notifications.Connection
            {
                Id = Context.ConnectionId,
                ExtAppUid = crAppExtUid
            });
            Log.Info("New backup client connected. ExtAppUid: {0}, Id: {1}", crAppExtUid, Context.ConnectionId);	
            return;
        }
        
        // Unknown connections are logged but not stored, so they are not in the broadcast list
        // GetAllClients returns.
        if (!Context.ConnectionAborted.IsCancellationRequested)
        {
            Log.Info("Unknown client connected. Id: {0}", Context.ConnectionId);
        }
    }
}
