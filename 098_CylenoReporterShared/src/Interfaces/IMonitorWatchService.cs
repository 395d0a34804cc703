/*
 * A disposable watcher that is started and stopped explicitly.
 */
using System;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IMonitorWatchService : IDisposable
    {
        void Start();

        void Stop();
    }
}
