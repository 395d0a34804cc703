using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    /// <summary>
    /// Job list request with the same filter rules as JobCalendarDataRequest but no date range.
    /// </summary>
    public class JobCalendarJobListRequest
    {
        /// <summary>
        /// A long value type, so Required never rejects 0.
        /// </summary>
        [Required]
        public long BackupServerId { get; set; }

        /// <summary>
        ///     Optional filter of job type (empty array means show all)
        /// </summary>
        public List<JobCalendarFilterJobType> JobTypes { get; set; }
        /// <summary>
        ///     Optional filter of job statuses (empty array means show all)
        /// </summary>
        public List<JobCalendarFilterJobStatus> JobStatuses { get; set; }

        /// <summary>
        ///     Optional workload types. If empty, list of all workload types gets applied. "Dashboard widget" mode
        /// </summary>
        public List<JobCalendarWorkloadType> Workloads { get; set; }
    }
}
