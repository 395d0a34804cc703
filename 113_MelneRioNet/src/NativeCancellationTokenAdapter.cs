using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace MelneRio.Net
{
    /// <summary>
    /// Turns a native caller's cancellation handle (an event it signals to cancel) into a CancellationToken; the
    /// handle stays owned by the caller. A zero handle gives a token that never fires.
    /// </summary>
    public sealed class NativeCancellationTokenAdapter : IDisposable
    {
        private readonly CancellationTokenSource _source = new CancellationTokenSource();
        private readonly EventWaitHandle _event;
        private readonly RegisteredWaitHandle _registration;

        public NativeCancellationTokenAdapter(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            _event = new EventWaitHandle(false, EventResetMode.ManualReset) { SafeWaitHandle = new SafeWaitHandle(handle, false) };
            _registration = ThreadPool.RegisterWaitForSingleObject(_event, (_, _) => _source.Cancel(), null, Timeout.Infinite, true);
        }

        public CancellationToken Token => _source.Token;

        public void Dispose()
        {
            if (_registration != null)
            {
                // Waits for a callback already running, so that it does not cancel a disposed source.
                using var unregistered = new ManualResetEvent(false);
                if (_registration.Unregister(unregistered))
                    unregistered.WaitOne();
            }
            _event?.Dispose();
            _source.Dispose();
        }
    }
}
