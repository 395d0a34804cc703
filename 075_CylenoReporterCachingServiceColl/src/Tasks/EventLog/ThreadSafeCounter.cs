/*
 * Hands out increasing integers safely across threads. The first call to Next returns 1.
 */
using System.Threading;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;

public class ThreadSafeCounter
{
    private int _counter;

    public int Next()
    {
        return Interlocked.Increment(ref _counter);
    }
}
