using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The table contains the connection settings where the Dashboard will be executed. Represents the “reporter.TaskContainerReportingDashboard” table in the database. For additional fields see class <see cref="TaskBase"/>.
    /// </summary>
    [Table("TaskContainerReportingDashboard", Schema = "reporter")]
    public class TaskContainerReportingDashboard
    {
        /// <summary>
        /// Unique key of the connection.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        /// <summary>
        /// Schedule task that delivers the dashboard; pairs with the Task navigation.
        /// </summary>
        public int TaskId { get; set; }
        /// <summary>
        /// Dashboard being delivered; pairs with the Dashboard navigation.
        /// </summary>
        public int DashboardId { get; set; }
        /// <summary>
        /// User whose rights are used for the delivery; null when no user is assigned.
        /// </summary>
        public int? UserId { get; set; }

        #region Parsable Objects
        /// <summary>
        /// This uses EmailMessageSetting, whereas the report and folder containers use
        /// ReportEmailMessageSetting.
        /// </summary>
        public EmailMessageSetting EmailSettings { get; set; }

        /// <summary>
        /// Dashboard-specific settings for the scheduled run.
        /// </summary>
        public DashboardReportSettings ReportSettings { get; set; }
        #endregion

        /// <summary>
        /// Dashboard referenced by DashboardId.
        /// </summary>
        public virtual Dashboard Dashboard { get; set; }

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
