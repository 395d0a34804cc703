/*
 * Obtains and renews the access and refresh tokens kept in a shared token holder, one renewal at a
 * time. Authorize first tries a stored refresh token that is not yet expired. It falls back to
 * fresh credentials from the credentials provider when that token is missing or expired, or when
 * the refresh call throws. Each successful renewal stamps a new id, so callers queued behind it
 * return without repeating the work.
 */
using Microsoft.IdentityModel.JsonWebTokens;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization;

internal class RestAuthorizer : IRestAuthorizer, IDisposable
{
    private readonly IRestCredentialsProvider _credentialProvider;
    private readonly IRestAuthorizationAdapter _restAuthorizationAdapter;
    private readonly RestTokenHolder _tokenHolder;

    private readonly SemaphoreSlim _tokenRenewLock = new(1, 1);
    /// <summary>
    /// Starts as Guid.Empty and changes on every successful renewal.
    /// </summary>
    private Guid _tokenId;

    public RestAuthorizer(IRestCredentialsProvider credentialProvider, RestTokenHolder tokenHolder, IRestAuthorizationAdapter restAuthorizationAdapter)
    {
        _credentialProvider = credentialProvider;
        _tokenHolder = tokenHolder;
        _restAuthorizationAdapter = restAuthorizationAdapter;
    }

    public async Task Authorize(CancellationToken ct)
    {
        // Read before waiting for the lock: if another caller renewed meanwhile, the id differs
        // and this call returns, so a burst of callers triggers only one renewal.
        Guid currentTokenId = _tokenId;
        await _tokenRenewLock.WaitAsync(ct);
        try
        {
            if (currentTokenId != _tokenId)
            {
                // Already processed in parallel
                return;
            }

            TokenResponse tokenResponse;
            if (_tokenHolder.RefreshToken != null && !_tokenHolder.RefreshToken.Expired)
            {
                try
                {
                    tokenResponse = await _restAuthorizationAdapter.AuthorizeWithRefreshToken(_tokenHolder.RefreshToken.Value, ct);
                    _tokenHolder.AccessToken = Create(tokenResponse.AccessToken);
                    _tokenHolder.RefreshToken = Create(tokenResponse.RefreshToken);
                    _tokenId = Guid.NewGuid();
                    return;
                }
                catch
                {
                    // Error here happens when RefreshToken has expired
                    _tokenHolder.AccessToken = null;
                    _tokenHolder.RefreshToken = null;
                }
            }


            // If this throws, the id stays unchanged, so the next caller attempts a renewal again.
            IRestAccessCredentials credentials = await _credentialProvider!.GetCredentials();
            tokenResponse = await _restAuthorizationAdapter.AuthorizeWithCredentials(credentials, ct);
            _tokenHolder.AccessToken = Create(tokenResponse.AccessToken);
            _tokenHolder.RefreshToken = Create(tokenResponse.RefreshToken);
            _tokenId = Guid.NewGuid();
        }
        finally
        {
            _tokenRenewLock.Release();
        }
    }

    private static TokenContainer Create(string jwtToken)
    {
        // Expiry is read from the token's exp claim through ValidTo, in UTC, matching the UtcNow
        // check in TokenContainer.
        return new TokenContainer(jwtToken, new JsonWebToken(jwtToken).ValidTo);
    }

    public void Dispose()
    {
        _tokenRenewLock.Dispose();
    }
}
