// Stand-in for the backup server's identity client library: a connection to the identity service.
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Backup.Identity.Common;

namespace Cyleno.Backup.Identity.Client;

public interface IIdentityClient : IDisposable
{
    /// <summary>Null data asks for the service's default token.</summary>
    Task<SuccessfulTokenResponse> RequestTokenByLocalAuthenticationAsync(TokenRequestData? data, CancellationToken cancellationToken);

    Task<SuccessfulTokenResponse> RequestTokenByOsCredentialsAsync(ByOsCredentialsTokenRequestData data, CancellationToken cancellationToken);

    Task<SuccessfulTokenResponse> RefreshTokenAsync(string refreshToken, CancellationToken cancellationToken);

    Task RevokeRefreshTokenAsync(string refreshToken, CancellationToken cancellationToken);
}
