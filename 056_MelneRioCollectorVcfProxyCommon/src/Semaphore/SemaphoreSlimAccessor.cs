/*
 * Adapts a SemaphoreSlim to ISemaphoreAccessor, passing its count and both wait calls straight
 * through.
 */
namespace MelneRio.Collector.Vcf.Proxy.Common.Semaphore;

public class SemaphoreSlimAccessor(SemaphoreSlim semaphoreSlim) : ISemaphoreAccessor
{
    public int CurrentCount => semaphoreSlim.CurrentCount;

    public Task WaitAsync(CancellationToken cancellationToken = default) =>
        semaphoreSlim.WaitAsync(cancellationToken);

    public void Wait() => semaphoreSlim.Wait();
}
