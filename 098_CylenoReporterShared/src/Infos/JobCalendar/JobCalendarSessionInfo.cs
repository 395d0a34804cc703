/*
 * One session on the timeline: start, optional end, session type and status, and a list of
 * JobCalendarDateTimeInterval ranges to exclude.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarSessionInfo
    {
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public JobCalendarSessionType Type { get; set; }
        public JobCalendarSessionStatus Status { get; set; }
        public List<JobCalendarDateTimeInterval> ExcludeIntervals { get; set; }
    }
}
