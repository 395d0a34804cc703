using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    /// <summary>
    /// Raw calendar row. Each Column name must match the result set column, or the value stays at
    /// its default.
    /// </summary>
    public class JobCalendarItemInfo
    {
        /// <summary>
        /// Single character flag that separates past rows from future rows.
        /// </summary>
        [Column("PastFuture")]
        public char PastFuture { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        [Column("job_name")]
        public string JobName { get; set; }

        /// <summary>
        ///     Job type
        /// </summary>
        [Column("job_type")]
        public int JobType { get; set; } // Load from database as integer

        [Column("job_type_name")]
        public string JobTypeName { get; set; }

        /// <summary>
        ///     SCR: Каквого типу ці дані (текст)
        /// </summary>
        [Column("ScheduleType")]
        public string ScheduleType { get; set; }

        /// <summary>
        ///     SCR (optional): REST: Startdate; SCRT: Start time
        /// </summary>
        [Column("StartTime")]
        public DateTime? StartTime { get; set; }

        [Column("EndTime")]
        public DateTime? EndTime { get; set; } //REST

        /// <summary>
        /// Uid of the job this one runs after, if it is chained; otherwise null.
        /// </summary>
        [Column("AfterThat")]
        public Guid? AfterThat { get; set; }

        /// <summary>
        /// Raw status code that pairs with the Status text below.
        /// </summary>
        [Column("js_status")]
        public int JsStatus { get; set; } // Load from database as integer

        [Column("status")]
        public string Status { get; set; }

        [Column("is_window_crossing")]
        public bool IsWindowCrossing { get; set; }

        /// <summary>
        /// Excluded time windows in serialized form, to be parsed later.
        /// </summary>
        [Column("exclude_time")]
        public string ExcludeTime { get; set; }
    }
}
