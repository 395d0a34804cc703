using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.NotificationBell;
using Cyleno.StructuredLogging;
using Serilog;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Watches the Monitor while started: it is asked every minute whether it answers; while it does not, the
    /// notification bell tells the users so, and the notification goes when it answers again.
    /// </summary>
    public class MonitorWatchService : IMonitorWatchService
    {
        private const string NotificationKey = "MonitorServiceUnavailable";
        private static readonly ILogger Log = LogProvider.GetLogger();
        private static readonly TimeSpan Period = TimeSpan.FromMinutes(1);
        private readonly IMonitorAccessor _monitor;
        private readonly INotificationBellService _bell;
        private Timer _timer;
        private int _checking;

        public MonitorWatchService(IMonitorAccessor monitor, INotificationBellService bell)
        {
            _monitor = monitor;
            _bell = bell;
        }

        /// <summary>
        /// A second Start keeps the running timer. The first check runs at once, then one runs
        /// every minute. The task is discarded, so Check must catch its own failures.
        /// </summary>
        public void Start() => _timer ??= new Timer(_ => _ = Check(), null, TimeSpan.Zero, Period);

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }

        /// <summary>One check at a time; a failed check is logged.</summary>
        internal async Task Check()
        {
            // A check that fires while the previous one still runs returns at once, so a slow
            // Monitor never gets overlapping checks.
            if (Interlocked.Exchange(ref _checking, 1) == 1)
                return;
            try
            {
                var available = await _monitor.MonitorServiceIsAvailable();
                // The bell's entry under the key is the only record of whether users were already
                // told.
                var notified = _bell.TryGetNotificationIdByKey(NotificationKey, out var id);
                if (!available && !notified)
                {
                    Log.Warning("The monitoring service does not answer");
                    await _bell.AddNotification(NotificationKey, "Monitoring service is unavailable",
                        "The monitoring service does not answer; its data and actions are not available.", DateTimeOffset.UtcNow, NotificationSeverity.Error);
                }
                else if (available && notified)
                {
                    Log.Info("The monitoring service answers again");
                    await _bell.TryRemoveNotification(id);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "The monitoring service could not be checked");
            }
            finally
            {
                // Released in finally, so a failed check does not block every later one.
                Interlocked.Exchange(ref _checking, 0);
            }
        }

        public void Dispose() => Stop();
    }
}
