// Stands in for the backup server's identity service: the token endpoint the requester's identity client calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http;

namespace BackupServerStandIn;

/// <summary>
/// Issues bearer tokens on the form-encoded POST that Cyleno.Backup.Identity.IdentityClient sends:
/// grant_type local_authentication (the OS account of a caller on this machine; the service listens on
/// loopback only), os_credentials (an account of the data file) or refresh_token; a POST with
/// token_type_hint=refresh_token revokes a refresh token. Access tokens live for Lifetime.
/// </summary>
public sealed class TokenService(DataStore store)
{
    private readonly ConcurrentDictionary<string, DateTime> _access = new();
    private readonly ConcurrentDictionary<string, string> _refresh = new();

    public TimeSpan Lifetime { get; init; } = TimeSpan.FromHours(1);

    /// <summary>
    /// True for a token this service issued that has not expired.
    /// </summary>
    public bool IsValid(string accessToken) =>
        _access.TryGetValue(accessToken, out var validTo) && DateTime.UtcNow < validTo;

    public async Task<IResult> Handle(HttpRequest request)
    {
        if (!request.HasFormContentType)
            return Results.BadRequest(new { error = "invalid_request" });
        var form = await request.ReadFormAsync();
        string Field(string name) => form[name].ToString();

        if (Field("token_type_hint") == "refresh_token")
        {
            _refresh.TryRemove(Field("token"), out _);
            return Results.Ok();
        }

        if (string.IsNullOrEmpty(Field("client_id")))
            return Results.BadRequest(new { error = "invalid_client" });

        string subject;
        switch (Field("grant_type"))
        {
            case "local_authentication":
                subject = Environment.UserName;
                break;
            case "os_credentials" when store.IsAccount(Field("username"), Field("password")):
                subject = Field("username");
                break;
            case "refresh_token" when _refresh.TryRemove(Field("refresh_token"), out var refreshed):
                subject = refreshed;
                break;
            case "local_authentication" or "os_credentials" or "refresh_token":
                return Results.BadRequest(new { error = "invalid_grant" });
            default:
                return Results.BadRequest(new { error = "unsupported_grant_type" });
        }

        var access = NewToken();
        var refresh = NewToken();
        _access[access] = DateTime.UtcNow + Lifetime;
        _refresh[refresh] = subject;
        return Results.Json(new Dictionary<string, object>
        {
            ["token_type"] = "Bearer",
            ["scope"] = Field("resource"),
            ["access_token"] = access,
            ["refresh_token"] = refresh,
            ["expires_in"] = (int)Lifetime.TotalSeconds
        });
    }

    private static string NewToken() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
}
