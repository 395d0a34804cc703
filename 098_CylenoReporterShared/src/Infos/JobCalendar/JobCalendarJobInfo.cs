using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    /// <summary>
    /// Calendar job list entry without sessions.
    /// </summary>
    public class JobCalendarJobInfo
    {
        /// <summary>
        /// Same job key as in JobCalendarJobWithSessionsInfo and the monthly items.
        /// </summary>
        public Guid JobUid { get; set; }
        public string Name { get; set; }
        public JobCalendarJobType JobType { get; set; }
        public JobCalendarScheduleType ScheduleType { get; set; }
        /// <summary>
        ///     Job schedule configured flag
        /// </summary>
        public bool ScheduleConfigured { get; set; }
        /// <summary>
        ///     Job schedule enabled flag
        /// </summary>
        public bool ScheduleEnabled { get; set; }
    }
}
