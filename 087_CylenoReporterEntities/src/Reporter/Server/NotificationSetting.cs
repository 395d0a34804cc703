using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Entities.Reporter.Server
{
    /// <summary>
    /// The table contains notification settings. Represents the “reporter.NotificationSettings” table in the database.
    /// </summary>
    [Table("NotificationSettings", Schema = "reporter")]
    public class NotificationSetting
    {
        /// <summary>
        /// Unique key of the entry.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Flag indicating notification status.
        /// </summary>
        [Column("NotificationIsOn")]
        public bool NotificationIsOn { get; set; }

        /// <summary>
        /// Flag indicating the notification status of a failed job.
        /// </summary>
        [Column("OnFailure")]
        public bool? OnFailure { get; set; }

        /// <summary>
        /// Flag indicating the notification status of a job that completed with a warning.
        /// </summary>
        [Column("OnWarning")]
        public bool? OnWarning { get; set; }

        /// <summary>
        /// Flag indicating the notification status of a successfully performed task.
        /// </summary>
        [Column("OnSuccess")]
        public bool? OnSuccess { get; set; }
    }
}
