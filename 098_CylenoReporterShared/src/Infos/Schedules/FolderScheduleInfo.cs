namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using Cyleno.Reporter.Shared.Infos.Reports;

    /// <summary>
    /// Folder schedule object.
    /// </summary>
    public class FolderScheduleInfo
    {
        /// <summary>
        /// Gets or sets schedule value.
        /// </summary>
        public SchedulePlan ScheduleSettings { get; set; }

        /// <summary>
        /// Gets or sets email settings.
        /// </summary>
        public FolderEmailMessageSettingsInfo EmailSettings { get; set; }

        /// <summary>
        /// Gets or sets report settings.
        /// </summary>
        public ReportScheduleSettings ReportSettings { get; set; }
    }
}
