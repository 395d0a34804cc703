using System;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IMonitorWatchService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class MonitorWatchService : IMonitorWatchService
    {
        public void Start() => throw new NotSupportedException("not part of this build");
        public void Stop() => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
