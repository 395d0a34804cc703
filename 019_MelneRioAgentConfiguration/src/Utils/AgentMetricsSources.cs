/*
 * Two pull-based metric sources, each recomputing at most once per second behind double-checked
 * locking and otherwise returning the cached value. ThreadPoolLagSource measures how long a task
 * queued with Task.Run waits before it runs. CodeBlockMetricsSource hands out disposable timers
 * from Measure. From those timers it reports average and maximum work time and a call rate, and it
 * forgets timers that finished more than 10 seconds ago.
 */
using System.Collections.Concurrent;
using System.Diagnostics;

namespace MelneRio.Agent.Configuration.Utils;

public static class AgentMetricsSources
{
    public class ThreadPoolLagSource
    {
        private DateTime _prevTime = DateTime.UtcNow;
        private readonly object _lock = new();
        private double _lastValue = 0;
        readonly Stopwatch _probeSw = new();


        public double GetValue()
        {
            var now = DateTime.UtcNow;
            // Lock-free fast path. The check is repeated inside the lock because another thread
            // may have just recomputed.
            if ((now - _prevTime).TotalMilliseconds < 1000)
                return _lastValue;

            lock (_lock)
            {
                if ((DateTime.UtcNow - _prevTime).TotalMilliseconds < 1000)
                    return _lastValue;
                _lastValue = Calc();
                _prevTime = now;
                return _lastValue;
            }
        }

        private double Calc()
        {
            if (_probeSw.IsRunning)
            {
                // A probe still waiting for a pool thread reports its elapsed time if that is
                // larger than the last value. The whole span is taken in milliseconds.
                var newVal = _probeSw.Elapsed.TotalMilliseconds;
                return newVal > _lastValue ? newVal : _lastValue;
            }
            // Starts a new probe. The queued task stops it under the same lock, so the recorded
            // value is the queue wait. For example, a task that starts 40 ms later stores 40.
            _probeSw.Restart();
            Task.Run(() =>
            {
                lock (_lock)
                {
                    _probeSw.Stop();
                    _lastValue = _probeSw.Elapsed.TotalMilliseconds;
                }
            }).Forget();
            // Returns the previous value; the new probe's result appears on a later call.
            return _lastValue;
        }
    }

    public class CodeBlockMetricsSource
    {
        private DateTime _prevTime = DateTime.UtcNow;
        private readonly object _lock = new();

        /// <summary>
        /// Stays at default zeros until the first Calc. Because _prevTime starts at construction,
        /// calls in the first second return zeros.
        /// </summary>
        private Values _lastValue;
        /// <summary>
        /// Used as a concurrent set; the byte value is ignored.
        /// </summary>
        private readonly ConcurrentDictionary<CodeBlockTimer, byte> _activeTimers = new();

        public IDisposable Measure()
        {
            Clear();
            var timer = new CodeBlockTimer();
            _activeTimers.TryAdd(timer, 0);
            return timer;
        }

        private void Clear()
        {
            // A timer that is still running has a null AfterFinishTime, so it is kept.
            foreach (var obsoleteElapsed in _activeTimers.Keys
                         .Where(b => b.AfterFinishTime?.TotalSeconds > 10).ToList())
            {
                _activeTimers.TryRemove(obsoleteElapsed, out _);
            }
        }

        private Values Calc()
        {
            Clear();

            var avgTime = 0.0;
            var maxTime = 0.0;
            var maxInit = 0.0;

            int count = 0;

            foreach (var timer in _activeTimers.Keys
                         .Where(b => b.AfterFinishTime is null || b.AfterFinishTime <= TimeSpan.FromSeconds(10))
                         .ToList())
            {
                // A timer that has not been disposed contributes its work time so far.
                avgTime += timer.WorkTime.TotalSeconds;
                count++;
                if (maxTime < timer.WorkTime.TotalSeconds)
                    maxTime = timer.WorkTime.TotalSeconds;
                if (maxInit < timer.AfterInit.TotalSeconds)
                    maxInit = timer.AfterInit.TotalSeconds;
            }

            avgTime = count > 0 ? avgTime / count : 0;
            // This is the timer count divided by the age in seconds of the oldest timer. For
            // example, 3 timers with the oldest created 2 s ago gives 1.5.
            var callsPerSecond = count > 0 ? count / maxInit : 0;
            return new Values((float)avgTime, (float)maxTime,(float)callsPerSecond);
        }

        public Values GetValue()
        {
            if ((DateTime.UtcNow - _prevTime).TotalMilliseconds < 1000)
                return _lastValue;
            lock (_lock)
            {
                if ((DateTime.UtcNow - _prevTime).TotalMilliseconds < 1000)
                    return _lastValue;
                _lastValue = Calc();
                _prevTime = DateTime.UtcNow;
                return _lastValue;
            }
        }

        /// <summary>
        /// AvgTime and MaxTime are in seconds.
        /// </summary>
        public record struct Values(float AvgTime, float MaxTime, float CallsInSec);

        class CodeBlockTimer : IDisposable
        {
            private readonly Stopwatch _fromInitStopwatch = Stopwatch.StartNew();
            private readonly Stopwatch _workStopwatch = Stopwatch.StartNew();
            /// <summary>
            /// This stopwatch is not started until Dispose, which is what marks the timer as
            /// finished.
            /// </summary>
            private readonly Stopwatch _afterFinishStopwatch = new();

            public TimeSpan AfterInit => _fromInitStopwatch.Elapsed;
            public TimeSpan WorkTime => _workStopwatch.Elapsed;
            public TimeSpan? AfterFinishTime => _afterFinishStopwatch.IsRunning ? _afterFinishStopwatch.Elapsed : null;

            public void Dispose()
            {
                _workStopwatch.Stop();
                _afterFinishStopwatch.Start();
            }
        }
    }
}
