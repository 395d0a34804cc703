/*
 * Gets access and refresh tokens and stores them in the shared RestTokenHolder. AuthorizeAsync
 * lets one renewal run at a time through a one-slot semaphore. It tries the refresh token first
 * and otherwise exchanges a JWT from the provider. A new GUID stamped on each successful renewal
 * lets queued callers skip work that is already done.
 */
using Microsoft.IdentityModel.JsonWebTokens;
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Rest;

namespace Cyleno.Reporter.CachingService.Client.RestClient;

internal class RestAuthorizer : IRestAuthorizer, IDisposable
{
    private readonly IRestJwtProvider _jwtProvider;
    private readonly IRestAuthorizationAdapter _restAuthorizationAdapter;
    private readonly RestTokenHolder _tokenHolder;
    private Guid _tokenId;

    private readonly SemaphoreSlim _tokenRenewLock = new SemaphoreSlim(1, 1);

    public RestAuthorizer(IRestJwtProvider jwtProvider, RestTokenHolder tokenHolder, IRestAuthorizationAdapter restAuthorizationAdapter)
    {
        _jwtProvider = jwtProvider;
        _tokenHolder = tokenHolder;
        _restAuthorizationAdapter = restAuthorizationAdapter;
    }

    public async Task AuthorizeAsync(CancellationToken ct)
    {
        // Read before waiting: if two callers both read id A and the first renews to B, the second
        // then sees B and returns.
        Guid currentTokenId = _tokenId;
        await _tokenRenewLock.WaitAsync(ct);

        try
        {
            if (currentTokenId != _tokenId)
            {
                return;
            }
            
            if (_tokenHolder.RefreshToken != null && !_tokenHolder.RefreshToken.Expired)
            {
                try
                {
                    var refreshTokenResponse = await _restAuthorizationAdapter.AuthorizeWithRefreshTokenAsync(_tokenHolder.RefreshToken.Value, ct);
                    // Create parses each token, so a malformed token throws here and is handled by
                    // the catch below.
                    _tokenHolder.AccessToken = Create(refreshTokenResponse.AccessToken);
                    _tokenHolder.RefreshToken = Create(refreshTokenResponse.RefreshToken);
                    _tokenId = Guid.NewGuid();
                    return;
                }
                catch (Exception)
                {
                    // Any refresh failure, including cancellation, clears both tokens and falls
                    // through to a full JWT exchange.
                    _tokenHolder.AccessToken = null;
                    _tokenHolder.RefreshToken = null;
                }
            }

            var jwtToken = await _jwtProvider.GetJwtToken(ct);
            var jwtTokenResponse = await _restAuthorizationAdapter.AuthorizeWithJwtAsync(jwtToken, ct);
            _tokenHolder.AccessToken = Create(jwtTokenResponse.AccessToken);
            _tokenHolder.RefreshToken = Create(jwtTokenResponse.RefreshToken);
            _tokenId = Guid.NewGuid();
        }
        finally
        {
            _tokenRenewLock.Release();
        }
    }

    private static TokenContainer Create(string jwtToken)
    {
        // The expiry comes from the token's ValidTo claim, and the signature is not checked here.
        return new TokenContainer(jwtToken, new JsonWebToken(jwtToken).ValidTo);
    }

    public void Dispose()
    {
        _tokenRenewLock.Dispose();
    }
}
