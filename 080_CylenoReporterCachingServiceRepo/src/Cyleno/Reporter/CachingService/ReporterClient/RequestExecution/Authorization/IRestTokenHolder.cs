/*
 * Exposes read-only access and refresh tokens, each as a TokenContainer.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization
{
    internal interface IRestTokenHolder
    {
        TokenContainer AccessToken { get; }

        TokenContainer RefreshToken { get; }
    }
}
