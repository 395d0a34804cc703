using Microsoft.Win32.SafeHandles;

namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// Turns a native caller's cancellation handle (an event handle it signals to cancel) into a CancellationToken. The
/// handle stays owned by the caller.
/// </summary>
public sealed class NativeCancellationTokenAdapter : IDisposable
{
    private readonly CancellationTokenSource _source = new();
    private readonly EventWaitHandle _event;
    private readonly RegisteredWaitHandle _registration;

    public NativeCancellationTokenAdapter(nint handle)
    {
        _event = new EventWaitHandle(false, EventResetMode.ManualReset) { SafeWaitHandle = new SafeWaitHandle(handle, false) };
        _registration = ThreadPool.RegisterWaitForSingleObject(_event, (_, _) => _source.Cancel(), null, Timeout.Infinite, true);
    }

    public CancellationToken Token => _source.Token;

    public void Dispose()
    {
        _registration.Unregister(null);
        _event.Dispose();
        _source.Dispose();
    }
}
