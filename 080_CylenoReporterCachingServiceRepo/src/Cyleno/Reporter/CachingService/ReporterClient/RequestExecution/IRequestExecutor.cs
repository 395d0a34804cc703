/*
 * Declares execution of request delegates that receive a cancellation token, with one overload for
 * typed tasks and one for untyped tasks.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution
{
    internal interface IRequestExecutor
    {
        Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, CancellationToken ct);

        Task RequestAsync(Func<CancellationToken, Task> request, CancellationToken ct);
    }
}
