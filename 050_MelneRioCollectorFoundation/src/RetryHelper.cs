using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Foundation;

/// <summary>
/// Use this class for methods that don't require return value or lock mechanics, because the first iteration
/// of such a retry loop might be detached from the one that finishes with success/failure. This might make
/// the distinction on connection loss risky and even impossible
/// </summary>
public static class RetryHelper
{
    /// <summary>
    /// Execute a synchronous action with an option to wait the specified time between retries
    /// </summary>
    /// <param name="action">Action to execute. It should throw an exception on failure</param>
    /// <param name="retryCount">
    /// Number of attempts to execute the action. Null value means we won't stop trying until success
    /// </param>
    /// <param name="delay">Timespan to wait between retries</param>
    /// <param name="logger">Logger that will report an error each time retry loop iteration fails</param>
    public static void Retry(Action action,
        int? retryCount = 3,
        TimeSpan? delay = null,
        ILogger? logger = null)
        => RetryAsync(async () => action(), retryCount, delay, logger).ConfigureAwait(false).GetAwaiter().GetResult();

    /// <summary>
    /// Execute an asynchronous action with an option to wait the specified time between retries
    /// </summary>
    /// <param name="action">Async action to execute. It should throw an exception on failure</param>
    /// <param name="retryCount">
    /// Number of attempts to execute the action. Null value means we won't stop trying until success
    /// </param>
    /// <param name="delay">Timespan to wait between retries</param>
    /// <param name="logger">Logger that will report an error each time retry loop iteration fails</param>
    public static async Task RetryAsync(Func<Task> action,
        int? retryCount = 3,
        TimeSpan? delay = null,
        ILogger? logger = null)
    {
        // Collects every failure so the final AggregateException shows each attempt, for example
        // three inner exceptions when retryCount is 3.
        List<Exception> exceptions = [];
        // A null retryCount loops until success, and the final throw below is then never reached;
        // a retryCount of zero or less makes no attempt and throws with no inner exceptions.
        for (var retry = 1; retryCount is null || retry <= retryCount; ++retry)
        {
            try
            {
                // A synchronous action wrapped by Retry also lands here, so its exceptions are
                // caught the same way.
                await action().ConfigureAwait(false);
                return;
            }
            catch (Exception e)
            {
                // Logged as a warning on every failed attempt, the last one too, even though no
                // retry follows it.
                logger?.LogWarning(e, "Operation failed on iteration {Retry}, going to retry...", retry);
                exceptions.Add(e);
                // The delay is also taken after the last failed attempt, so the final throw comes
                // one delay later.
                if (delay is not null)
                    await Task.Delay(delay.Value).ConfigureAwait(false);
            }
        }

        // The message uses retryCount, which equals the number of attempts made whenever this line
        // is reached.
        throw new AggregateException($"Retry failed after {retryCount} attempts", exceptions);
    }
}
