using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.MailService.MailApi;
using Cyleno.MailService.Persistence;

namespace Cyleno.MailService;

/// <summary>
/// OAuth 2.0 authorization-code sign-in and token refresh against the provider's own sign-in
/// endpoints (Google, or Azure in the cloud the client settings name).
/// </summary>
public class OAuth2Service : IOAuth2Service
{
    private readonly ISettingsPersistenceService _persistence;
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger _log;

    /// <summary>
    /// The logger category is the runtime type's full name, so a derived class logs under its own
    /// name.
    /// </summary>
    public OAuth2Service(ISettingsPersistenceService persistence, IHttpClientFactory httpClientFactory, ILoggerFactory loggerFactory)
    {
        _persistence = persistence;
        _httpClientFactory = httpClientFactory;
        _log = loggerFactory.CreateLogger(GetType().FullName!);
    }

    /// <summary>
    /// Builds the authorization URL and saves the request under its state value, which
    /// CompleteSignInAsync later looks up. Nothing is awaited, so the returned task is already
    /// complete.
    /// </summary>
    public Task<PrepareSignInResponse> PrepareSignInAsync(PrepareSignInRequest request, CancellationToken cancel = default)
    {
        var client = request.ClientSettings;
        // This value is both the state sent to the provider and the persistence key. Without a
        // caller state it is a GUID in "N" form: 32 hex digits with no dashes.
        var requestId = request.State ?? Guid.NewGuid().ToString("N");
        var query = new Dictionary<string, string>
        {
            ["client_id"] = client.ClientId,
            ["response_type"] = "code",
            ["redirect_uri"] = request.RedirectUri,
            ["scope"] = GetScope(client),
            ["state"] = requestId,
            ["prompt"] = request.Prompt == PrepareSignInRequestPrompt.Consent ? "consent" : null
        };
        if (client.Kind == OAuth2ServiceKind.Google)
        {
            // Google returns a refresh token only for offline access.
            query["access_type"] = "offline";
        }

        // Pairs with a null value, such as prompt without consent, are dropped. Only values are
        // escaped, so "a b/c" becomes "a%20b%2Fc".
        var location = GetEndpoint(client, "authorize") + "?" + string.Join("&", query
            .Where(p => p.Value != null)
            .Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
        _persistence.SaveSignInRequest(requestId, request);
        _log.LogInformation("Sign-in request {RequestId} prepared for {Kind}", requestId, client.Kind);
        return Task.FromResult(new PrepareSignInResponse(location, requestId));
    }

    /// <summary>
    /// The stored request is looked up before the provider's error is checked. An unknown state
    /// therefore fails as not found, even when an error also came back.
    /// </summary>
    public async Task<CompleteSignInResult> CompleteSignInAsync(string stateRequestId, string code, string error, string errorDescription, CancellationToken cancel = default)
    {
        var request = _persistence.TakeSignInRequest(stateRequestId)
            ?? throw new MailApiException($"Sign-in request \"{stateRequestId}\" not found");
        if (!string.IsNullOrEmpty(error) || string.IsNullOrEmpty(code))
        {
            throw new MailApiException(errorDescription ?? error ?? "The sign-in returned no authorization code", MailApiException.AuthenticationFailed);
        }

        // The redirect URI comes from the stored request because it has to match the one sent for
        // authorization. User id and refresh token start as null and are filled from the reply.
        var credential = await RequestTokenAsync(request.ClientSettings, new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code",
            ["code"] = code,
            ["redirect_uri"] = request.RedirectUri
        }, null, null, cancel);
        return new CompleteSignInResult(credential);
    }

    /// <summary>
    /// Returns the credential itself while its access token is valid for another minute, else a
    /// refreshed one; without a refresh token the server is not signed in.
    /// </summary>
    internal async Task<OAuth2Credential> GetValidCredentialAsync(OAuth2Credential credential, CancellationToken cancel)
    {
        // The one-minute margin keeps a token from running out between this check and its use, so
        // a token with 40 seconds left is refreshed.
        if (!string.IsNullOrEmpty(credential.AccessToken) && credential.AccessTokenExpiration > DateTimeOffset.Now.AddMinutes(1))
        {
            return credential;
        }

        if (string.IsNullOrEmpty(credential.RefreshToken))
        {
            throw new MailApiException("The mail server has not been signed in to", MailApiException.AuthenticationFailed);
        }

        // The current user id and refresh token are passed on so they survive a reply that leaves
        // them out.
        return await RequestTokenAsync(credential.ClientSettings, new Dictionary<string, string>
        {
            ["grant_type"] = "refresh_token",
            ["refresh_token"] = credential.RefreshToken
        }, credential.UserId, credential.RefreshToken, cancel);
    }

    private async Task<OAuth2Credential> RequestTokenAsync(OAuth2ClientSettings client, Dictionary<string, string> form,
        string userId, string refreshToken, CancellationToken cancel)
    {
        form["client_id"] = client.ClientId;
        if (!string.IsNullOrEmpty(client.ClientSecret))
        {
            form["client_secret"] = client.ClientSecret;
        }

        // Google requests carry no scope here. Other providers repeat the authorization scope.
        if (client.Kind != OAuth2ServiceKind.Google)
        {
            form["scope"] = GetScope(client);
        }

        using var http = _httpClientFactory.CreateClient(nameof(OAuth2Service));
        using var response = await http.PostAsync(GetEndpoint(client, "token"), new FormUrlEncodedContent(form), cancel);
        var body = await response.Content.ReadAsStringAsync(cancel);
        if (!response.IsSuccessStatusCode)
        {
            throw new MailApiException($"The token request was refused: {body}", MailApiException.AuthenticationFailed);
        }

        using var json = JsonDocument.Parse(body);
        var root = json.RootElement;
        // Without expires_in, the token counts as valid for 3600 seconds.
        var expiresIn = root.TryGetProperty("expires_in", out var expires) ? expires.GetInt32() : 3600;
        if (root.TryGetProperty("refresh_token", out var refresh))
        {
            refreshToken = refresh.GetString();
        }

        if (root.TryGetProperty("id_token", out var idToken))
        {
            // Keeps the earlier user id when the id token has none of the claims read below.
            userId = ReadUserId(idToken.GetString()) ?? userId;
        }

        // The expiry counts from when the reply was read, which is slightly after the provider's
        // start. A reply without access_token throws KeyNotFoundException.
        return new OAuth2Credential(client, userId, root.GetProperty("access_token").GetString(), DateTimeOffset.Now.AddSeconds(expiresIn), refreshToken);
    }

    /// <summary>
    /// The signed-in account from the id token's claims. The token comes straight from the
    /// provider's token endpoint over TLS, so its claims are read without checking its signature.
    /// </summary>
    private static string ReadUserId(string idToken)
    {
        var parts = idToken?.Split('.');
        if (parts is not { Length: >= 2 })
        {
            return null;
        }

        // Converts base64url to base64 and then pads it. A 22-character payload gets (4 - 22 % 4)
        // % 4 = 2 '=' characters, and a 20-character one gets none.
        var payload = parts[1].Replace('-', '+').Replace('_', '/');
        payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
        using var claims = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
        return new[] { "email", "preferred_username", "upn" }
            .Select(n => claims.RootElement.TryGetProperty(n, out var v) ? v.GetString() : null)
            .FirstOrDefault(v => !string.IsNullOrEmpty(v));
    }

    private static string GetEndpoint(OAuth2ClientSettings client, string name)
    {
        if (client.Kind == OAuth2ServiceKind.Google)
        {
            return name == "token" ? "https://oauth2.googleapis.com/token" : "https://accounts.google.com/o/oauth2/v2/auth";
        }

        var loginHost = client.Kind switch
        {
            OAuth2ServiceKind.AzureGovUs => "login.microsoftonline.us",
            OAuth2ServiceKind.AzureGermany => "login.microsoftonline.de",
            OAuth2ServiceKind.AzureChina => "login.chinacloudapi.cn",
            _ => "login.microsoftonline.com"
        };
        // An empty tenant gives "common". Tenant "t1" with name "token" yields the path
        // "/t1/oauth2/v2.0/token".
        return $"https://{loginHost}/{(string.IsNullOrEmpty(client.AzureTenantId) ? "common" : client.AzureTenantId)}/oauth2/v2.0/{name}";
    }

    /// <summary>
    /// Azure gets the Graph permissions to send mail and read the signed-in user, in its cloud.
    /// </summary>
    private static string GetScope(OAuth2ClientSettings client)
    {
        if (!string.IsNullOrEmpty(client.Scope))
        {
            return client.Scope;
        }

        var graph = MailService.GetGraphUrl(client.Kind);
        return $"offline_access openid email {graph}Mail.Send {graph}User.Read";
    }
}
