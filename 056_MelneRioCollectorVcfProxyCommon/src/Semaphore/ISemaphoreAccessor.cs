namespace MelneRio.Collector.Vcf.Proxy.Common.Semaphore;

/// <summary>
/// The part of a semaphore that the timed wait helpers use.
/// </summary>
public interface ISemaphoreAccessor
{
    int CurrentCount { get; }

    Task WaitAsync(CancellationToken cancellationToken = default);

    void Wait();
}
