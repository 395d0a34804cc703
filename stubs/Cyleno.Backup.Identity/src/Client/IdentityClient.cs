// Stand-in for the backup server's identity client library: token requests to the identity service over HTTP.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Backup.Identity.Common;

namespace Cyleno.Backup.Identity.Client;

/// <summary>
/// Every request is a form-encoded POST to the address given to ConnectAsync, with grant_type, client_id and
/// (when set) resource; a successful answer is the service's JSON token.
/// </summary>
public sealed class IdentityClient : IIdentityClient
{
    private readonly HttpClient _http;
    private readonly Uri _address;
    private readonly ClientCredentials _credentials;

    private IdentityClient(HttpClient http, Uri address, ClientCredentials credentials)
    {
        _http = http;
        _address = address;
        _credentials = credentials;
    }

    /// <summary>
    /// Connects with one GET to the address: name resolution, TLS and the certificate check set by
    /// configureHandler happen here, and their HttpRequestException reaches the caller. Any answer below
    /// 500 means the service is there. The OS account of the process is offered if the service asks for it.
    /// </summary>
    public static async Task<IdentityClient> ConnectAsync(string address, ClientCredentials credentials,
        Action<SocketsHttpHandler> configureHandler, CancellationToken cancellationToken)
    {
        var handler = new SocketsHttpHandler { Credentials = CredentialCache.DefaultCredentials };
        configureHandler?.Invoke(handler);
        var http = new HttpClient(handler);
        try
        {
            var uri = new Uri(address);
            using (var response = await http.GetAsync(uri, cancellationToken))
            {
                if ((int)response.StatusCode >= 500)
                    throw new IdentityConnectionException($"Identity service at {address} is unavailable: {(int)response.StatusCode}");
            }

            return new IdentityClient(http, uri, credentials);
        }
        catch
        {
            http.Dispose();
            throw;
        }
    }

    /// <summary>Signs in as the local OS account of the process (grant_type local_authentication).</summary>
    public Task<SuccessfulTokenResponse> RequestTokenByLocalAuthenticationAsync(TokenRequestData? data, CancellationToken cancellationToken)
    {
        return RequestTokenAsync("local_authentication", data, new Dictionary<string, string>(), cancellationToken);
    }

    /// <summary>Signs in with an OS account name and password (grant_type os_credentials).</summary>
    public Task<SuccessfulTokenResponse> RequestTokenByOsCredentialsAsync(ByOsCredentialsTokenRequestData data, CancellationToken cancellationToken)
    {
        return RequestTokenAsync("os_credentials", data,
            new Dictionary<string, string> { ["username"] = data.UserName, ["password"] = data.Password }, cancellationToken);
    }

    public Task<SuccessfulTokenResponse> RefreshTokenAsync(string refreshToken, CancellationToken cancellationToken)
    {
        return RequestTokenAsync("refresh_token", null,
            new Dictionary<string, string> { ["refresh_token"] = refreshToken }, cancellationToken);
    }

    /// <summary>Sends token and token_type_hint=refresh_token with no grant_type.</summary>
    public async Task RevokeRefreshTokenAsync(string refreshToken, CancellationToken cancellationToken)
    {
        await PostAsync(new Dictionary<string, string>
        {
            ["token"] = refreshToken,
            ["token_type_hint"] = "refresh_token",
            ["client_id"] = _credentials.ClientId.Value
        }, cancellationToken);
    }

    private async Task<SuccessfulTokenResponse> RequestTokenAsync(string grantType, TokenRequestData? data,
        Dictionary<string, string> form, CancellationToken cancellationToken)
    {
        form["grant_type"] = grantType;
        form["client_id"] = _credentials.ClientId.Value;
        if (data?.Resource != null)
            form["resource"] = data.Resource.Value;

        using var json = JsonDocument.Parse(await PostAsync(form, cancellationToken));
        var root = json.RootElement;
        string Text(string name) => root.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

        return new SuccessfulTokenResponse(Text("token_type"), Text("scope"), Text("access_token"), Text("refresh_token"),
            root.TryGetProperty("expires_in", out var expiresIn) ? expiresIn.GetInt32() : 0);
    }

    /// <summary>A 5xx answer raises IdentityConnectionException, any other failure IdentityBaseException with the body.</summary>
    private async Task<string> PostAsync(Dictionary<string, string> form, CancellationToken cancellationToken)
    {
        using var response = await _http.PostAsync(_address, new FormUrlEncodedContent(form), cancellationToken);
        var body = await response.Content.ReadAsStringAsync(cancellationToken);
        var status = (int)response.StatusCode;
        if (status >= 500)
            throw new IdentityConnectionException($"Identity service at {_address} is unavailable: {status} {body}");
        if (!response.IsSuccessStatusCode)
            throw new IdentityBaseException($"Identity service refused the request: {status} {body}");
        return body;
    }

    public void Dispose()
    {
        _http.Dispose();
    }
}
