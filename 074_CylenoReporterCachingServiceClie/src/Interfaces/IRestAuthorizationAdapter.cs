/*
 * Exchanges either a JWT or a refresh token for a token response, asynchronously and with
 * cancellation.
 */
namespace Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;

internal interface IRestAuthorizationAdapter
{
    Task<TokenResponse> AuthorizeWithJwtAsync(string jwt, CancellationToken ct);

    Task<TokenResponse> AuthorizeWithRefreshTokenAsync(string refreshToken, CancellationToken ct);
}
