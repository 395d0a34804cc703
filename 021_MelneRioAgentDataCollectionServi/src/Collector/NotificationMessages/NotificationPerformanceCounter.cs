/*
 * Measures how long notification saves take. StartSavingNotification returns an entry whose
 * stopwatch starts at creation. Disposing the entry, typically through a using block, stops the
 * stopwatch and records the elapsed time.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public class NotificationPerformanceCounter
{
    private readonly ILogger _logger;
    private readonly List<TimeSpan> _times;

    public NotificationPerformanceCounter(ILogger logger)
    {
        _logger = logger;
        _times = [];
    }

    public NotificationPerformanceCounterEntry StartSavingNotification()
    {
        return new NotificationPerformanceCounterEntry(this);
    }

    private void FinishSavingNotification(TimeSpan elapsed)
    {
        _times.Add(elapsed);

        // On every 5000th recorded time, the average of all times so far is logged. The list is
        // never cleared, so at 10000 entries the average covers all 10000, not just the latest
        // 5000.
        if (_times.Count % 5000 == 0)
        {
            Task.Run(() => // Throwing away CPU bound operation should not stop adding new messages
            {
                // Copies the list so the average is computed over a snapshot while saves keep
                // adding entries.
                var times = _times.ToList();
                var averageTime = times.Average(x => x.TotalMilliseconds);
                _logger.LogInformation($"Average notification saving time is {averageTime} milliseconds");
                
            });
        }
    }

    public class NotificationPerformanceCounterEntry : IDisposable
    {
        private readonly Stopwatch _stopwatch;
        private readonly NotificationPerformanceCounter _notificationPerformanceCounter;

        public NotificationPerformanceCounterEntry(NotificationPerformanceCounter notificationPerformanceCounter)
        {
            _notificationPerformanceCounter = notificationPerformanceCounter;
            _stopwatch = Stopwatch.StartNew();
        }
        
        /// <summary>
        /// Reports the elapsed time back to the owning counter.
        /// </summary>
        public void Dispose()
        {
            _stopwatch.Stop();
            _notificationPerformanceCounter.FinishSavingNotification(_stopwatch.Elapsed);
        }
    }
}
