/*
 * Times a scope: Mark wraps a stopwatch in a disposable whose Dispose stops it and hands the
 * elapsed time to a callback. Mark does not start the stopwatch, so the caller starts it, and
 * Elapsed includes any time it had already accumulated.
 */
using System;
using System.Diagnostics;

namespace MelneRio.Collector.Foundation.Apus.Dust.Diagnostics;

public static class StopwatchExtension
{
    public abstract class Watch : IDisposable
    {
        public abstract void Dispose();

        protected Watch() { }
    }

    private static class imp
    {
        public class Watch : StopwatchExtension.Watch
        {
            private readonly Action<TimeSpan> _Done;
            private readonly Stopwatch _Stopwatch;

            public Watch(Stopwatch stopwatch, Action<TimeSpan> done)
            {
                _Done = done;
                _Stopwatch = stopwatch;
            }

            public override void Dispose()
            {
                _Stopwatch.Stop();

                // A null callback is allowed; the stopwatch is still stopped.
                _Done?.Invoke(_Stopwatch.Elapsed);
            }
        }
    }

    public static Watch Mark(this Stopwatch stopwatch, Action<TimeSpan> done)
    {
        return new imp.Watch(stopwatch, done);
    }
}
