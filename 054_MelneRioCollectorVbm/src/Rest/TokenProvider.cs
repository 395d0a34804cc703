using System.Collections.Concurrent;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SelvoVio;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// Signs in to the Vbm server (POST /v{version}/Token, grant_type=password) and keeps the bearer
/// token per host, account and API version; a token is renewed with its refresh token shortly
/// before it expires, and taken again with the password when that fails.
/// </summary>
internal class TokenProvider
{
    /// <summary>
    /// ExpiresAt is taken when the answer arrives. For example, expires_in 3600 gives one hour from
    /// then.
    /// </summary>
    private sealed record Token(string AccessToken, string RefreshToken, DateTimeOffset ExpiresAt);

    /// <summary>
    /// The API version is part of the key, so tokens for version 7 and version 8 on the same host
    /// are kept apart.
    /// </summary>
    private readonly ConcurrentDictionary<(Guid, string, int), Token> _tokens = new();
    private readonly SemaphoreSlim _lock = new(1, 1);

    public async Task<string> GetTokenAsync(HttpClient http, Endpoint endpoint, int apiVersion, CancellationToken cancel)
    {
        var key = (endpoint.HostId, endpoint.UserName, apiVersion);
        // The one-minute margin treats a token with 50 seconds left as expired, so it cannot run
        // out during the call that uses it.
        if (_tokens.TryGetValue(key, out var token) && token.ExpiresAt > DateTimeOffset.UtcNow.AddMinutes(1))
            return token.AccessToken;

        await _lock.WaitAsync(cancel);
        try
        {
            // Checked again under the lock, so callers that waited reuse the token the first
            // caller just renewed.
            if (_tokens.TryGetValue(key, out token) && token.ExpiresAt > DateTimeOffset.UtcNow.AddMinutes(1))
                return token.AccessToken;

            Token renewed = null;
            // Only an earlier, possibly expired, token with a non-empty refresh token is
            // refreshed; otherwise the password is used.
            if (token?.RefreshToken is { Length: > 0 } refresh)
            {
                try
                {
                    renewed = await RequestAsync(http, endpoint, apiVersion,
                        new() { ["grant_type"] = "refresh_token", ["refresh_token"] = refresh }, cancel);
                }
                catch (HttpRequestException)
                {
                }
            }

            renewed ??= await RequestAsync(http, endpoint, apiVersion, new()
            {
                ["grant_type"] = "password",
                ["username"] = endpoint.UserName,
                ["password"] = Encryption.DecryptData(endpoint.EncryptedPassword),
            }, cancel);
            _tokens[key] = renewed;
            return renewed.AccessToken;
        }
        finally
        {
            // Released in finally, so a failed sign-in does not block other callers.
            _lock.Release();
        }
    }

    /// <summary>
    /// With no refresh token left, the next call signs in with the password.
    /// </summary>
    public void Reset(Endpoint endpoint, int apiVersion) => _tokens.TryRemove((endpoint.HostId, endpoint.UserName, apiVersion), out _);

    private static async Task<Token> RequestAsync(HttpClient http, Endpoint endpoint, int apiVersion,
        Dictionary<string, string> form, CancellationToken cancel)
    {
        using var response = await http.PostAsync(new Uri(endpoint.BaseUri, $"v{apiVersion}/Token"), new FormUrlEncodedContent(form), cancel);
        var body = await response.Content.ReadAsStringAsync(cancel);
        if (!response.IsSuccessStatusCode)
            throw new HttpRequestException($"Token request failed: {(int)response.StatusCode} {body}", null, response.StatusCode);

        var json = JObject.Parse(body);
        // An answer without expires_in counts as 3600 seconds.
        var expiresIn = (int?)json["expires_in"] ?? 3600;
        return new Token((string)json["access_token"], (string)json["refresh_token"], DateTimeOffset.UtcNow.AddSeconds(expiresIn));
    }
}
