namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System.ComponentModel.DataAnnotations;
    using Cyleno.Reporter.Shared.Infos.Dashboards;

    /// <summary>
    /// New dashboard report schedule object.
    /// </summary>
    public class DashboardReportScheduleInfo
    {
        /// <summary>
        /// Gets or sets schedule.
        /// </summary>
        [Required]
        public SchedulePlan ScheduleSettings { get; set; }

        /// <summary>
        /// Gets or sets email settings.
        /// </summary>
        public EmailMessageSettingsInfo EmailSettings { get; set; }

        /// <summary>
        /// Gets or sets report settings.
        /// </summary>
        public DashboardReportSettings ReportSettings { get; set; }
    }
}
