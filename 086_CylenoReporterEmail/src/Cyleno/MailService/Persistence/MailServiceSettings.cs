using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.Options;
using Cyleno.MailService.MailApi;

namespace Cyleno.MailService.Persistence;

/// <summary>
/// Keeps the mail service's state in memory for the life of its container; the host stores the
/// servers themselves (and the tokens a sign-in returns) in its own database.
/// </summary>
public class MailServiceSettings : ISettingsPersistenceService, IOptions<MailServiceOptions>
{
    private readonly ConcurrentDictionary<string, MailServerSettings> _servers = new(StringComparer.OrdinalIgnoreCase);
    private readonly ConcurrentDictionary<string, PrepareSignInRequest> _signInRequests = new(StringComparer.OrdinalIgnoreCase);

    public MailServiceOptions Value { get; } = new();

    public MailServerSettings GetServer(string serverId)
    {
        return _servers.TryGetValue(serverId, out var server) ? server : null;
    }

    public void SaveServer(MailServerSettings server)
    {
        _servers[server.Id] = server;
    }

    public void DeleteServer(string serverId)
    {
        _servers.TryRemove(serverId, out _);
    }

    public void SaveSignInRequest(string requestId, PrepareSignInRequest request)
    {
        _signInRequests[requestId] = request;
    }

    public PrepareSignInRequest TakeSignInRequest(string requestId)
    {
        return _signInRequests.TryRemove(requestId, out var request) ? request : null;
    }
}
