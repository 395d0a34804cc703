/*
 * Declares two cancellable ways to obtain a TokenResponse: one from access credentials, the other
 * from a refresh token string.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization
{
    using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

    internal interface IRestAuthorizationAdapter
    {
        Task<TokenResponse> AuthorizeWithCredentials(IRestAccessCredentials credentials, CancellationToken ct);

        Task<TokenResponse> AuthorizeWithRefreshToken(string refreshToken, CancellationToken ct);
    }
}
