using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar.Models
{
    /// <summary>
    /// Session row. The Column names must match the stored procedure output.
    /// </summary>
    public class JobCalendarSessionModel
    {
        [Column("job_uid")]
        public Guid JobUid { get; set; }

        /// <summary>
        /// The past_future column is read as a nullable session type, so an unknown value may be
        /// null.
        /// </summary>
        [Column("past_future")]
        public JobCalendarSessionType? SessionType { get; set; }

        [Column("start_time")]
        public DateTime StartTime { get; set; }

        [Column("end_time")]
        public DateTime? EndTime { get; set; }

        [Column("session_status")]
        public JobCalendarSessionStatus Status { get; set; }

        // ExcludeTime comes back from the API/SP as a JSON
        [Column("exclude_time")]
        public string ExcludeTime { get; set; }

        // Duration is computed in SQL in seconds
        [Column("duration")]
        public int? DurationSeconds { get; set; }

        // Average Duration is computed in SQL in seconds
        [Column("avg_duration")]
        public int AverageDurationSeconds { get; set; }

        // Transferred is in GB as float/decimal (nullable if no data)
        [Column("transferred_gb")]
        public decimal? TransferredGb { get; set; }
    }
}
