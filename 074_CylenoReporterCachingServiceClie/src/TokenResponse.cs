/*
 * Immutable holder for an access token string and a refresh token string, both set once in the
 * constructor.
 */
namespace Cyleno.Reporter.CachingService.Client.RestClient;

internal class TokenResponse
{
    public string AccessToken { get; }
    public string RefreshToken { get; }

    public TokenResponse(string accessToken, string refreshToken)
    {
        AccessToken = accessToken;
        RefreshToken = refreshToken;
    }
}
