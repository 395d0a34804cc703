using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Http.Models;

namespace MelneRio.Agent.Http.Interfaces;

/// <summary>
/// Gets the bearer token that an HTTP client sends, and renews it from its refresh token.
/// </summary>
public interface IAuthorizationTokenProvider
{
    Task<AuthorizationToken> GetTokenAsync(CancellationToken cancellationToken);

    Task<AuthorizationToken> GetFromRefreshToken(string refreshToken, CancellationToken cancellationToken);
}
