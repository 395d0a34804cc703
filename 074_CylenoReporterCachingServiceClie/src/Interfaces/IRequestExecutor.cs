/*
 * Runs a request delegate with a cancellation token, with or without a result; executors wrap one
 * another.
 */
namespace Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;

internal interface IRequestExecutor
{
    Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, CancellationToken ct);

    Task RequestAsync(Func<CancellationToken, Task> request, CancellationToken ct);
}
