/*
 * Times a using block: disposing the scope that MeasureScope returns stops the stopwatch and hands
 * its elapsed time to a callback.
 */
using System.Diagnostics;

namespace Cyleno.DM.Requester.Viscera.Diagnostics;

public static class StopwatchExtension
{
    public static class Public
    {
        public enum SectionType
        {
            Inner,
            Outer
        }
        public abstract class Section : IDisposable
        {
            public abstract SectionType Type { get; }

            public abstract Section Invert();

            public abstract void Dispose();
        }
        public abstract class MeasureScope : IDisposable
        {
            public abstract void Dispose();
        }
    }

    /// <summary>
    /// The stopwatch is neither started nor reset here, so the caller must start it, and the
    /// reported time includes anything it had already accumulated.
    /// </summary>
    public static Public.MeasureScope MeasureScope(this Stopwatch stopwatch, Action<TimeSpan> done)
        => new Private.MeasureScope(stopwatch, done);

    private static class Private
    {
        public class MeasureScope(Stopwatch stopwatch, Action<TimeSpan> done) : Public.MeasureScope
        {
            private readonly Stopwatch _Stopwatch = stopwatch;
            private readonly Action<TimeSpan> _Done = done;

            public override void Dispose()
            {
                _Stopwatch.Stop();
                // A null callback is skipped; disposing again reports the same elapsed time, since
                // the stopwatch is already stopped.
                _Done?.Invoke(_Stopwatch.Elapsed);
            }
        }
    }
}
