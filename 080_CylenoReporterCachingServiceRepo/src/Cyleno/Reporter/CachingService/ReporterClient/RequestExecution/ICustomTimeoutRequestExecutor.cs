/*
 * Extends IRequestExecutor with overloads that also take an explicit request timeout alongside the
 * cancellation token, for requests with or without a result.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution
{
    internal interface ICustomTimeoutRequestExecutor : IRequestExecutor
    {
        Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, TimeSpan requestTimeout, CancellationToken ct);

        Task RequestAsync(Func<CancellationToken, Task> request, TimeSpan requestTimeout, CancellationToken ct);
    }
}
