using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    /// <summary>
    /// Shared filters for calendar data requests. Null or empty lists do not filter.
    /// </summary>
    public class JobCalendarDataRequest
    {
        /// <summary>
        /// The property is a long value type and is never null, so Required does not reject 0.
        /// </summary>
        [Required]
        public long BackupServerId { get; set; }

        /// <summary>
        ///     Date-time range (start)
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        ///     Date-time range (end)
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        ///     Optional filter of job type (empty array means show all)
        /// </summary>
        public List<JobCalendarFilterJobType> JobTypes { get; set; }
        /// <summary>
        ///     Optional filter of job statuses (empty array means show all)
        /// </summary>
        public List<JobCalendarFilterJobStatus> JobStatuses { get; set; }
        /// <summary>
        ///     Optional filter of job UIDs (empty array means show all)
        /// </summary>
        public List<Guid> Jobs { get; set; }

        /// <summary>
        ///     Optional backup server time offset in [+-]hh:mm format (empty means backup server time zone isn't used)
        /// </summary>
        [RegularExpression(@"^$|^[-+]\d{1,2}:\d{1,2}$")]
        public string TimeOffset { get; set; }

        /// <summary>
        ///     Optional workload types. If empty, list of all workload types gets applied
        /// </summary>
        public List<JobCalendarWorkloadType> Workloads { get; set; }
    }

    /// <summary>
    /// Day view request that can also ask for a load heatmap.
    /// </summary>
    public class JobCalendarDailyDataRequest : JobCalendarDataRequest
    {
        /// <summary>
        /// Also return jobs that have no sessions in the range.
        /// </summary>
        public bool IncludeJobsWithoutSessions { get; set; }

        /// <summary>
        /// The heatmap step below has an effect only when this is true.
        /// </summary>
        public bool IncludeWorkloadHeatmap { get; set; }

        /// <summary> Defines the time in hours of the one step in the hour of the workload heatmap </summary>
        [Range(1, 24, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int WorkloadHeatmapStepHours { get; set; } = 1;
    }

    /// <summary>
    /// Month view request; it has no fields beyond the shared filters.
    /// </summary>
    public class JobCalendarMonthlyDataRequest : JobCalendarDataRequest
    {
    }
}
