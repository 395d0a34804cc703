/*
 * Caps how many callers run a section at once: GetWorker waits for a free slot and returns a
 * handle whose Dispose frees it. Each of the two sealed subclasses gets its own semaphore with the
 * same configured limit.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public sealed class RecordHandlerConcurrencyLimiter(ILogger<RecordHandlerConcurrencyLimiter> logger)
    : ConcurrencyLimiter("Records requester", MonitorServiceSettings.VcfProxyRecordHandlerConcurrencyLimit, logger);

public sealed class RecordNotificationHandlerConcurrencyLimiter(ILogger<RecordNotificationHandlerConcurrencyLimiter> logger)
    : ConcurrencyLimiter("Records accepter", MonitorServiceSettings.VcfProxyRecordHandlerConcurrencyLimit, logger);

public abstract class ConcurrencyLimiter : IDisposable
{
    private readonly SemaphoreSlim _semaphore;
    private readonly string _description;
    private readonly ILogger _logger;

    public ConcurrencyLimiter(string description, int limit, ILogger logger)
    {
        _description = description;
        _logger = logger;
        // All slots start free; a limit below one makes SemaphoreSlim throw here.
        _semaphore = new SemaphoreSlim(limit, limit);
        logger.Information($"Concurrency limiter {description} created with limit of {limit}");
    }

    public async Task<IDisposable> GetWorker(CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync($@"Concurrency limiter {_description}",  _logger, cancellationToken);
        // Dispose the handle exactly once: each Dispose releases a slot, and releasing past the
        // limit makes SemaphoreSlim throw.
        return new ReleaseItem(_semaphore);
    }


    public void Dispose()
    {
        _semaphore.Dispose();
    }

    private class ReleaseItem(SemaphoreSlim semaphore) : IDisposable
    {
        public void Dispose()
        {
            semaphore.Release();
        }
    }
}
