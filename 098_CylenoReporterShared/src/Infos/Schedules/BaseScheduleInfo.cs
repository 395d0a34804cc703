namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    /// <summary>
    /// Base properties for all report schedule types.
    /// </summary>
    public class BaseScheduleInfo
    {
        /// <summary>
        /// Gets or sets schedule value.
        /// </summary>
        public SchedulePlan ScheduleSettings { get; set; }

        /// <summary>
        /// Gets or sets email settings.
        /// </summary>
        public EmailMessageSettingsInfo EmailSettings { get; set; }

        /// <summary>
        /// Gets or sets report settings.
        /// </summary>
        public BaseReportSettings ReportSettings { get; set; }
    }
}
