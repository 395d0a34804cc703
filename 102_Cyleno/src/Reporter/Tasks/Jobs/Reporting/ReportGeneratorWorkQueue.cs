using System;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Registered by the service's IocConfig; the report generation jobs that use it are not part of this
    /// build's jobs, so it is declared only as far as compiling needs.
    /// </summary>
    public class ReportGeneratorWorkQueue : IReportGeneratorWorkQueue
    {
        public IReportGeneratorWorkQueueTicket MakeTicket() => throw new NotSupportedException("not part of this build");

        public int GetTicketPos(IReportGeneratorWorkQueueTicket ticket) => throw new NotSupportedException("not part of this build");
    }
}
