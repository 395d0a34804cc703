/*
 * Details one job session: job uid, name and type, session status, start time, optional end time
 * and duration, average duration in seconds and optional transferred gigabytes.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarDetailedInfo
    {
        public Guid JobUid { get; set; }
        public string Name { get; set; }
        public JobCalendarJobType Type { get; set; }
        public JobCalendarSessionStatus Status { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int? DurationSeconds { get; set; }
        public int AverageDurationSeconds { get; set; }
        public decimal? TransferredGb { get; set; }
    }
}
