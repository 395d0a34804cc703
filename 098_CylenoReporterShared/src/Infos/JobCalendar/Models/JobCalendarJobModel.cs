/*
 * Row shape for a job in the calendar, mapped by Column names, with identity, type and schedule
 * data, the uid of a following-on job, a license restriction flag and flags for grid and list
 * display.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar.Models
{
    public class JobCalendarJobModel
    {
        [Column("job_uid")]
        public Guid JobUid { get; set; }

        [Column("job_name")]
        public string Name { get; set; }

        /// <summary>
        /// Values map straight into the JobCalendarJobType and JobCalendarScheduleType enums,
        /// unlike JobCalendarItemInfo, which loads job type as an int.
        /// </summary>
        [Column("job_type")]
        public JobCalendarJobType JobType { get; set; }

        [Column("schedule_type")]
        public JobCalendarScheduleType ScheduleType { get; set; }

        [Column("schedule_configured")]
        public bool ScheduleConfigured { get; set; }

        [Column("schedule_enabled")]
        public bool ScheduleEnabled { get; set; }

        /// <summary>
        /// Nullable, so a job row without an after_that value reads as null.
        /// </summary>
        [Column("after_that")]
        public Guid? AfterThat { get; set; }

        [Column("license_restricted")]
        public bool LicenseRestricted { get; set; }

        [Column("show_in_grid")]
        public bool ShowInGrid { get; set; }

        [Column("show_in_list")]
        public bool ShowInList { get; set; }
    }
}
