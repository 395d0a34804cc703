using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.Reports;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The table contains the connection settings where the report will be executed. Represents the “reporter.TaskContainerReporting” table in the database. For additional fields see class <see cref="TaskBase"/>.
    /// </summary>
    [Table("TaskContainerReporting", Schema = "reporter")]
    public class TaskContainerReporting
    {
        /// <summary>
        /// Unique key of the connection.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// The task of connecting to the schedule, which is performed.
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// The report to which the connection is assigned.
        /// </summary>
        public int ReportId { get; set; }

        /// <summary>
        /// The user whose rights will be used to execute the connection.
        /// </summary>
        public int? UserId { get; set; }

        #region Parsable Objects
        /// <summary>
        /// E-mail delivery settings for the report, grouped with the other settings objects in this
        /// region.
        /// </summary>
        public ReportEmailMessageSetting EmailSettings { get; set; }

        /// <summary>
        /// Report execution settings for the scheduled run.
        /// </summary>
        public ReportScheduleSettings ReportSettings { get; set; }
        #endregion

        /// <summary>
        /// Report referenced by ReportId.
        /// </summary>
        public virtual RsReport Report { get; set; }

        /// <summary>
        /// User referenced by UserId; null when UserId is null.
        /// </summary>
        public virtual CommonUser User { get; set; }

        /// <summary>
        /// Schedule task referenced by TaskId.
        /// </summary>
        public virtual TaskBase Task { get; set; }
    }
}
