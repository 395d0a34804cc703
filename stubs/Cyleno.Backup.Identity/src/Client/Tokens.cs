// Stand-in for the backup server's identity client library: the tokens that a session holds.
using System;
using Cyleno.Backup.Identity.Common;

namespace Cyleno.Backup.Identity.Client;

/// <summary>EncodedValue is the access token as the service issued it; ValidTo is in UTC.</summary>
public sealed record AccessToken(string EncodedValue, DateTime ValidTo);

/// <summary>An access token with the refresh token that renews it.</summary>
public sealed class JwtPairContainer
{
    private JwtPairContainer(AccessToken accessToken, string refreshToken)
    {
        AccessToken = accessToken;
        RefreshToken = refreshToken;
    }

    public AccessToken AccessToken { get; }

    public string RefreshToken { get; }

    /// <summary>The access token is valid for ExpiresInSec seconds from receivedUtc.</summary>
    public static JwtPairContainer Create(DateTime receivedUtc, SuccessfulTokenResponse response)
    {
        return new JwtPairContainer(new AccessToken(response.AccessToken, receivedUtc.AddSeconds(response.ExpiresInSec)),
            response.RefreshToken);
    }
}

public interface IDateTimeProvider
{
    DateTime GetNowUtc();
}
