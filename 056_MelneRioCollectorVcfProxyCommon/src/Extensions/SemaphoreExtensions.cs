/*
 * Wraps semaphore waits so that long blocking waits are logged. The public overloads adapt a
 * SemaphoreSlim to ISemaphoreAccessor and delegate to private versions. Those start a stopwatch
 * only when the count is already zero on entry. After acquiring, they log a warning naming the
 * description if the wait took more than five seconds.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Common.Semaphore;

namespace MelneRio.Collector.Vcf.Proxy.Common.Extensions;

public static class SemaphoreExtensions
{
    public static Task WaitAsync(
        this SemaphoreSlim semaphore,
        string description,
        ILogger logger,
        CancellationToken cancellationToken = default) =>
        new SemaphoreSlimAccessor(semaphore).WaitAsync(description, logger, cancellationToken);

    public static void Wait(
        this SemaphoreSlim semaphore,
        string description,
        ILogger logger) =>
        new SemaphoreSlimAccessor(semaphore).Wait(description, logger);

    private static async Task WaitAsync(
        this ISemaphoreAccessor semaphore,
        string description,
        ILogger logger,
        CancellationToken cancellationToken = default)
    {
        Stopwatch? sw = null;
        // Only waits that find no free slot at entry are timed; a wait that finds a slot free is
        // not measured even if another thread takes it first.
        if (semaphore.CurrentCount == 0)
            sw = Stopwatch.StartNew();

        // If the token is cancelled, this throws before the try block, so nothing is logged.
        await semaphore.WaitAsync(cancellationToken);

        // Any logging exception is swallowed, because the slot is already held and throwing now
        // would leave the caller unaware that it must release it.
        try
        {
            if (sw != null)
            {
                var elapsed = sw.Elapsed;
                if (elapsed > TimeSpan.FromSeconds(5))
                    logger.LogWarning($"Semaphore {description} was in waiting state for a long time - {elapsed.TotalMilliseconds}ms.");
            }
        }
        catch
        {
            // ignore
        }
    }

    private static void Wait(
        this ISemaphoreAccessor semaphore,
        string description,
        ILogger logger)
    {
        Stopwatch? sw = null;
        if (semaphore.CurrentCount == 0)
            sw = Stopwatch.StartNew();

        semaphore.Wait();

        try
        {
            if (sw != null)
            {
                var elapsed = sw.Elapsed;
                if (elapsed > TimeSpan.FromSeconds(5))
                    logger.LogWarning($"Semaphore {description} was in waiting state for a long time - {elapsed.TotalMilliseconds}ms.");
            }
        }
        catch
        {
            // ignore
        }
    }
}
