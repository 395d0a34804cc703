/*
 * Defines the token pair returned by an authorization call, a mutable holder for the current
 * access and refresh token containers, and a credentials provider that hands back one fixed JWT.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization;

internal class TokenResponse
{
    public TokenResponse(string accessToken, string refreshToken)
    {
        AccessToken = accessToken;
        RefreshToken = refreshToken;
    }

    public string AccessToken { get; }
    public string RefreshToken { get; }
}

internal class RestTokenHolder : IRestTokenHolder
{
    public TokenContainer? AccessToken { get; set; }
    public TokenContainer? RefreshToken { get; set; }
}

public class JwtTokenCredentialsProvider : IRestCredentialsProvider
{
    private readonly string _jwtToken;

    public JwtTokenCredentialsProvider(string jwtToken)
    {
        _jwtToken = jwtToken;
    }

    public Task<IRestAccessCredentials> GetCredentials()
    {
        // Completes synchronously, returning new credentials that wrap the same token on every
        // call.
        return Task.FromResult((IRestAccessCredentials)new TokenCredentials(_jwtToken));
    }
}
