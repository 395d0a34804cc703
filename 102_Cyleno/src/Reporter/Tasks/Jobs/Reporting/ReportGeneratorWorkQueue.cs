using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// The queue of the report generation jobs: at most one per processor generates at
    /// once; the others wait in the order they asked, and a ticket knows its place.
    /// </summary>
    public class ReportGeneratorWorkQueue : IReportGeneratorWorkQueue
    {
        private readonly SemaphoreSlim _slots;
        private readonly List<Ticket> _waiting = new();

        public ReportGeneratorWorkQueue()
            : this(Math.Max(1, Environment.ProcessorCount))
        {
        }

        public ReportGeneratorWorkQueue(int parallelReports)
        {
            _slots = new SemaphoreSlim(parallelReports, parallelReports);
        }

        public IReportGeneratorWorkQueueTicket MakeTicket()
        {
            var ticket = new Ticket(this);
            lock (_waiting)
                _waiting.Add(ticket);
            return ticket;
        }

        /// <summary>The ticket's place among the waiting ones, from 1; 0 once it holds a slot.</summary>
        public int GetTicketPos(IReportGeneratorWorkQueueTicket ticket)
        {
            lock (_waiting)
                return _waiting.IndexOf((Ticket)ticket) + 1;
        }

        private sealed class Ticket(ReportGeneratorWorkQueue queue) : IReportGeneratorWorkQueueTicket
        {
            private readonly Stopwatch _elapsed = Stopwatch.StartNew();
            private bool _taken;

            public TimeSpan ElapsedInQueue => _elapsed.Elapsed;

            /// <summary>Takes a slot when this ticket is the first waiting one and a slot frees in time.</summary>
            public async Task<bool> TryTakeAsync(TimeSpan timeout, CancellationToken cancellationToken)
            {
                if (_taken)
                    return true;
                var deadline = DateTime.UtcNow + timeout;
                do
                {
                    bool first;
                    lock (queue._waiting)
                        first = queue._waiting.Count > 0 && queue._waiting[0] == this;
                    if (first && await queue._slots.WaitAsync(TimeSpan.Zero, cancellationToken))
                    {
                        lock (queue._waiting)
                            queue._waiting.Remove(this);
                        _elapsed.Stop();
                        return _taken = true;
                    }

                    if (DateTime.UtcNow >= deadline)
                        return false;
                    await Task.Delay(TimeSpan.FromMilliseconds(Math.Min(100, (deadline - DateTime.UtcNow).TotalMilliseconds + 1)), cancellationToken);
                } while (true);
            }

            public void Dispose()
            {
                lock (queue._waiting)
                    queue._waiting.Remove(this);
                if (_taken)
                {
                    _taken = false;
                    queue._slots.Release();
                }
            }
        }
    }
}
