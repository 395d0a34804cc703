/*
 * One job row of the timeline: the job's uid, name, type and schedule type, an optional linked
 * job, its sessions and earliest start time, plus schedule configured and enabled flags.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarJobWithSessionsInfo
    {
        public Guid JobUid { get; set; }
        public string Name { get; set; }
        public JobCalendarJobType Type { get; set; }
        public JobCalendarScheduleType ScheduleType { get; set; }
        /// <summary>
        /// A JobCalendarLinkedJobInfo holds only the uid, name and type of the other job.
        /// </summary>
        public JobCalendarLinkedJobInfo LinkedJob { get; set; }
        public List<JobCalendarSessionInfo> Sessions { get; set; }
        public DateTime? FirstStartTime { get; set; }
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
