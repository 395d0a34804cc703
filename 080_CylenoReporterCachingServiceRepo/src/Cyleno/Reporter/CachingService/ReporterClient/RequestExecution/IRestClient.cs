/*
 * Exposes access and refresh tokens with the same shape as IRestTokenHolder, plus an authorization
 * call taking a credentials provider.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution
{
    using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

    internal interface IRestClient
    {
        TokenContainer AccessToken { get; }

        TokenContainer RefreshToken { get; }

        Task Authorize(IRestCredentialsProvider credentialProvider, CancellationToken ct);
    }
}
