/*
 * One job occurrence on a calendar day: job uid, name and type, the date, schedule type, optional
 * linked job and an optional per-day count.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarMonthlyItemInfo
    {
        public Guid JobUid { get; set; }
        public string Name { get; set; }
        public JobCalendarJobType Type { get; set; }
        public DateTime Date { get; set; }
        public JobCalendarScheduleType ScheduleType { get; set; }
        public JobCalendarLinkedJobInfo LinkedJob { get; set; }
        public int? CountPerDay { get; set; }
    }
}
