/*
 * Wraps another request executor so each request runs under a time limit as well as the caller's
 * cancellation token. The two overloads without a timeout use the one given at construction. The
 * other two link the caller's token to a source that also cancels after the limit. A cancellation
 * caused only by the limit is turned into a TimeoutException.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution;

internal class CustomTimeoutRequestExecutor : ICustomTimeoutRequestExecutor
{
    private readonly IRequestExecutor _requestExecutor;
    private readonly TimeSpan _defaultRequestTimeout;

    public CustomTimeoutRequestExecutor(IRequestExecutor executor, TimeSpan timeout)
    {
        _requestExecutor = executor;
        _defaultRequestTimeout = timeout;
    }

    public Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, CancellationToken ct)
    {
        return RequestAsync(request, _defaultRequestTimeout, ct);
    }

    public Task RequestAsync(Func<CancellationToken, Task> request, CancellationToken ct)
    {
        return RequestAsync(request, _defaultRequestTimeout, ct);
    }

    public async Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, TimeSpan requestTimeout, CancellationToken stoppingToken)
    {
        using CancellationTokenSource ts = CancellationTokenSource.CreateLinkedTokenSource(stoppingToken);

        // With a 30 second limit, for example, the linked token is cancelled 30 seconds from here
        // even if stoppingToken never fires.
        ts.CancelAfter(requestTimeout);

        try
        {
            // The filter below lets cancellations from stoppingToken propagate unchanged; only
            // when the caller did not cancel is the cancellation put down to the limit.
            return await _requestExecutor.RequestAsync(request, ts.Token);
        }
        catch (OperationCanceledException) when (!stoppingToken.IsCancellationRequested)
        {
            throw new TimeoutException($"Operation has been cancelled by request timeout {requestTimeout}");
        }
    }

    public async Task RequestAsync(Func<CancellationToken, Task> request, TimeSpan requestTimeout, CancellationToken stoppingToken)
    {
        using CancellationTokenSource ts = CancellationTokenSource.CreateLinkedTokenSource(stoppingToken);

        ts.CancelAfter(requestTimeout);

        try
        {
            await _requestExecutor.RequestAsync(request, ts.Token);
        }
        catch (OperationCanceledException) when (!stoppingToken.IsCancellationRequested)
        {
            throw new TimeoutException($"Operation has been cancelled by request timeout {requestTimeout}");
        }
    }
}
