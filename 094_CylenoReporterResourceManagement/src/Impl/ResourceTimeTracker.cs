/*
 * Holds a resource's creation and last renewal instants as UTC ticks read back as TimeSpan;
 * Dispose stops further renewals.
 */
namespace Cyleno.Reporter.ResourceManagement.Impl;

public sealed class ResourceTimeTracker : IDisposable
{
    private readonly long _created = DateTime.UtcNow.Ticks;
    /// <summary>
    /// Stays zero until the first Extend, so Renewed reads TimeSpan.Zero before any renewal.
    /// </summary>
    private long _renewed;


    private long _disposed;

    public TimeSpan Created => TimeSpan.FromTicks(_created);

    public TimeSpan Renewed => TimeSpan.FromTicks(Interlocked.Read(in _renewed));

    public void Extend()
    {
        if (Interlocked.Read(in _disposed) == 0)
            Interlocked.Exchange(ref _renewed, DateTime.UtcNow.Ticks);
    }

    public void Dispose()
    {
        Interlocked.Exchange(ref _disposed, 1);
    }
}
