/*
 * Hands out one shared context per reporter UID, and entries are never removed.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Cyleno.Reporter.CachingService.Collector.Auxiliary;

public class ReporterContextRepository
{
    private readonly ConcurrentDictionary<Guid, ReporterContext> _contexts = new ConcurrentDictionary<Guid, ReporterContext>();

    public ReporterContext GetOrCreateContext(Guid reporterUid)
    {
        return _contexts.GetOrAdd(reporterUid, _ => new ReporterContext());
    }
}

public class ReporterContext
{
    /// <summary>
    /// With an initial count of 1, only one holder at a time can enter.
    /// </summary>
    public SemaphoreSlim MultiplierCollectLock { get; } = new SemaphoreSlim(1);
}
