/*
 * Retries a request through an inner executor when it fails with an IOException or with a
 * caching-service error whose status is 301, 408, 429 or 502–599. It waits three seconds between
 * attempts and logs a warning with the attempt count each time. Other failures, and the last
 * failure once the limit is reached, are rethrown unchanged.
 */
using System.Net;
using Serilog;
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Executors;

internal class RepeatingExecutor : IRequestExecutor
{
    private IRequestExecutor _requestExecutor;
    private ILogger _logger;

    private const int HttpStatusCodeTooManyRequests = (int)HttpStatusCode.TooManyRequests;
    /// <summary>
    /// Limits total attempts, not retries. The counter is incremented before the check, so the
    /// request runs at most three times: the third failure makes retries 3, 3 &gt; 3 is false, and
    /// the exception is rethrown.
    /// </summary>
    private const int MaxRetry = 3;

    private readonly TimeSpan _nextRetryDelay;

    public RepeatingExecutor(IRequestExecutor requestExecutor, ILogger logger)
    {
        _requestExecutor = requestExecutor;
        _logger = logger;
        _nextRetryDelay = TimeSpan.FromSeconds(3);
    }

    public async Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, CancellationToken ct)
    {
        var retries = 0;
        while (true)
        {
            try
            {
                return await _requestExecutor.RequestAsync(request, ct);
            }
            catch (Exception ex)
            {
                retries++;
                if (MaxRetry > retries && RetryNeeded(ex))
                {
                    _logger.Warning(ex, "Request failed. Next retry attempt {0}", retries);
                    // If ct is cancelled during the wait, the delay throws, ending the loop
                    // without another attempt.
                    await Task.Delay(_nextRetryDelay, ct);
                }
                else
                {
                    throw;
                }
            }
        }
    }

    public async Task RequestAsync(Func<CancellationToken, Task> request, CancellationToken ct)
    {
        await RequestAsync<object?>(
            async cancellation =>
            {
                await request(cancellation);
                return null;
            }, ct);
    }

    private static bool RetryNeeded(Exception ex)
    {
        if (ex is CachingServiceException cachingServiceException)
        {
            // Only 408, 429, 301 and 502–599 qualify; 500–501 and other codes fail at once.
            return cachingServiceException.StatusCode switch
            {
                >= 502 and < 600 => true,
                301 => true,
                408 => true,
                HttpStatusCodeTooManyRequests => true,
                _ => false,
            };
        }

        // Any other exception type is retried only when it is an IOException or derives from one.
        return ex is IOException;
    }
}
