using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// The queue that lets report and dashboard jobs generate one after another: a job takes a ticket, waits
    /// until the ticket is taken, and frees its place by disposing it.
    /// </summary>
    public interface IReportGeneratorWorkQueue
    {
        IReportGeneratorWorkQueueTicket MakeTicket();

        int GetTicketPos(IReportGeneratorWorkQueueTicket ticket);
    }

    public interface IReportGeneratorWorkQueueTicket : IDisposable
    {
        TimeSpan ElapsedInQueue { get; }

        Task<bool> TryTakeAsync(TimeSpan timeout, CancellationToken cancellationToken);
    }
}
