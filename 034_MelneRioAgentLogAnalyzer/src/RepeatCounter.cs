/*
 * Tracks retry attempts against optional limits on the count and on total time, and supplies the
 * delay between attempts. A caller checks CheckTimeout, makes an attempt, calls NextTry and then
 * waits with DelayOnRepeat.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.LogAnalyzer
{
    public class RepeatCounter
    {
        /// <summary>
        /// Started at construction and never restarted, not even by ResetCounter, so TotalTimeout
        /// covers the object's whole life.
        /// </summary>
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public int? MaxRepeats { get; set; }
        public TimeSpan? TotalTimeout { get; set; }
        public TimeSpan? RepeatDelay { get; set; }
        public int Repeat { get; private set; } = 0;
        public bool IsFirstTry => Repeat == 0;
        public void NextTry() => Repeat++;

        public void ResetCounter()
        {
            Repeat = 0;
        }

        public bool CheckTimeout()
        {
            if (TotalTimeout == null || _stopwatch.Elapsed < TotalTimeout.Value)
            {
                // A null limit means no limit. With MaxRepeats 3, this gives true for Repeat 0, 1
                // and 2 and false at 3.
                return MaxRepeats == null || Repeat < MaxRepeats;
            }

            return false;
        }

        public void DelayOnRepeat(CancellationToken cancel = default)
        {
            // Blocks the calling thread, and a null delay means no wait. A cancelled token makes
            // Wait throw OperationCanceledException.
            Task.Delay(RepeatDelay ?? TimeSpan.Zero, cancel).Wait(cancel);
        }
    }
}
