namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Specific email settings for folder objects.
    /// </summary>
    public class FolderEmailMessageSettingsInfo : EmailMessageSettingsInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether multiple report emails should be grouped into one email.
        /// </summary>
        public bool SendMultipleReports { get; set; }

        /// <summary>
        /// Gets or sets a value indicating how many reports can be in one email, if <see cref="SendMultipleReports"/> equals to <see langword="true"/>.
        /// </summary>
        [Range(2, 999, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int? MaxReportsInEmail { get; set; }
    }
}
