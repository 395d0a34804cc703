namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using Cyleno.Reporter.Shared.Enums;

    /// <summary>
    /// Dashboard report schedule return object.
    /// </summary>
    public class DashboardScheduleReturnInfo : DashboardReportScheduleInfo
    {
        /// <summary>
        /// Gets or sets the dashboard identifier.
        /// </summary>
        public int? DashboardId { get; set; }
        
        /// <summary>
        /// Gets or sets the schedule identifier.
        /// </summary>
        public int? ScheduleId { get; set; }
        
        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// Gets or sets recipient.
        /// </summary>
        public string Recipient { get; set; }

        /// <summary>
        /// Gets or sets schedule type.
        /// </summary>
        public ScheduleType ScheduleType { get; set; }

        /// <summary>
        /// Gets or sets last schedule task status.
        /// </summary>
        public ScheduleStatus LastStatus { get; set; }

        /// <summary>
        /// Gets or sets schedule author.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets object name.
        /// </summary>
        public string TargetName { get; set; }

        /// <summary>
        /// Gets or sets task type.
        /// </summary>
        public TaskType TaskType { get; set; }
    }
}
