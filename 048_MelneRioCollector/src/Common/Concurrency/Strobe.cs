/*
 * Runs a delegate repeatedly on a given task scheduler, waiting a fixed or callback-supplied
 * interval between runs. Each run schedules the next through Task.Delay and a continuation, so no
 * thread loops. Now cancels the current wait to force an immediate run, and Stop cancels the
 * continuation chain.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Common.Concurrency
{
    public class Strobe : IDisposable
    {
        private Delegate Delegate_;
        private object[] Arguments_;
        private TaskScheduler Scheduler_;
        public SpanDelegate Span;
        private bool disposedValue;
        private TimeSpan Span_ = TimeSpan.Zero;
        private CancellationTokenSource StopSource_ = new CancellationTokenSource();
        private CancellationTokenSource DutySource_ = new CancellationTokenSource();

        public delegate TimeSpan SpanDelegate();

        protected Strobe(Delegate @delegate, TaskScheduler scheduler)
        {
            Delegate_ = @delegate;
            Scheduler_ = scheduler;
        }

        public Strobe(Delegate @delegate, TaskScheduler scheduler, TimeSpan span) : this(@delegate, scheduler)
        {
            Span_ = span;
            Task.Factory.StartNew(() => Engine(null, StopSource_.Token), CancellationToken.None, TaskCreationOptions.None, Scheduler_);
        }

        private void Engine(Task delay, CancellationToken cancellation)
        {
            using (delay)
            {
                // Exceptions from the delegate are swallowed, so a failed run does not end the
                // schedule.
                try { Delegate_.DynamicInvoke(Arguments_); }
                catch (Exception) { }
                // A canceled delay means Now fired; that source is already spent, so it is
                // replaced to let later delays wait again.
                if (delay != null && delay.IsCanceled)
                {
                    using (DutySource_) { DutySource_ = new CancellationTokenSource(); }
                }
                // When Span is set, it is asked for the interval on every run and overrides Span_.
                // The continuation runs whether the delay finished or was canceled, and it stops
                // only once the stop token is canceled.
                Task.Delay(Span?.Invoke() ?? Span_, DutySource_.Token).ContinueWith((task) => Engine(task, cancellation), cancellation, TaskContinuationOptions.None, Scheduler_);
            }
        }

        public void Now() { DutySource_.Cancel(); }

        public void Stop() { StopSource_.Cancel(); }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    StopSource_.Dispose();
                    DutySource_.Dispose();
                }
                disposedValue = true;
            }
        }

        public void Dispose() { Dispose(true); }
    }
}
