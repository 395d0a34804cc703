/*
 * Declares a single cancellable asynchronous authorization step that yields no result.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization
{
    internal interface IRestAuthorizer
    {
        Task Authorize(CancellationToken ct);
    }
}
