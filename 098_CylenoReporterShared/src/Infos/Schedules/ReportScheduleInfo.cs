namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System.ComponentModel.DataAnnotations;
    using Cyleno.Reporter.Shared.Infos.Reports;

    /// <summary>
    /// New schedule report object.
    /// </summary>
    public class ReportScheduleInfo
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
        public ReportScheduleSettings ReportSettings { get; set; }
    }
}
