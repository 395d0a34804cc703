/*
 * Keeps authentication tickets under random GUIDs so the identity from a token-authenticated
 * negotiate request can pass, through a cookie, to the notifications connection that follows.
 * Storing gives a ticket without an expiry the one from its principal's exp claim, and sweeps out
 * expired entries. Looking up removes the entry whether or not it was found, so each id succeeds
 * at most once. The concurrent dictionary lets parallel requests store and consume tickets.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Authentication;
using Serilog;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Security
{
    /// <summary>
    /// Tickets live only in this process's memory. An entry stays until its id is looked up or its ticket has expired.
    /// </summary>
    public class SignalRTicketStore
    {
        private readonly ICurrentRequestContext _currentRequestContext;

        private readonly ConcurrentDictionary<Guid, AuthenticationTicket> _tickets = new();
        private static readonly ILogger Log = LogProvider.GetLogger("Cyleno.Reporter.Notifications");

        public SignalRTicketStore(ICurrentRequestContext currentRequestContext)
        {
            _currentRequestContext = currentRequestContext;
        }

        public Guid StoreIdentity(AuthenticationTicket ticket)
        {
            // The handler's ticket has no expiry of its own: it expires with its access token.
            if (ticket.Properties.ExpiresUtc is null
                && long.TryParse(ticket.Principal.FindFirst("exp")?.Value, out var expires))
                ticket.Properties.ExpiresUtc = DateTimeOffset.FromUnixTimeSeconds(expires);

            var now = DateTimeOffset.UtcNow;
            foreach (var entry in _tickets)
            {
                // The sweep runs only when a new ticket is stored. A null expiry compares as
                // false, so such a ticket is never swept and leaves the store only when it is
                // looked up.
                if (entry.Value.Properties.ExpiresUtc <= now)
                    _tickets.TryRemove(entry.Key, out _);
            }

            // A random GUID keeps ids from being predictable from earlier ones and makes
            // collisions practically impossible.
            var id = Guid.NewGuid();
            _tickets[id] = ticket;
            
            Log.Information("Add notification ticket to store \"{TicketId}\":\"{UserName}\" on Path [{RequestPath}]", id, ticket.Principal.Identity?.Name, _currentRequestContext.RequestPath);

            return id;
        }

        public bool TryGetIdentity(Guid ticketId, out AuthenticationTicket ticket)
        {
            var success = _tickets.TryGetValue(ticketId, out ticket);
            // The removal happens even on a miss, so it is a no-op for unknown ids.
            _tickets.TryRemove(ticketId, out _);
            if(success)
                Log.Information("Get notification ticket \"{TicketId}\":\"{UserName}\" on Path [{RequestPath}]", ticketId, ticket?.Principal.Identity?.Name, _currentRequestContext.RequestPath);
            else
                Log.Information("Notification ticket not found \"{TicketId}\" on Path [{RequestPath}]", ticketId, _currentRequestContext.RequestPath);
            return success;
        }
    }
}
