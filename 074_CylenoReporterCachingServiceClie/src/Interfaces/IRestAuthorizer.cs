/*
 * Performs authorization asynchronously; the executor calls it after a 401 response.
 */
namespace Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;

internal interface IRestAuthorizer
{
    Task AuthorizeAsync(CancellationToken ct);
}
