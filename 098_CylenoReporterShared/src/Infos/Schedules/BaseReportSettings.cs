namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    /// <summary>
    /// Base settings for report.
    /// </summary>
    public class BaseReportSettings
    {
        /// <summary>Gets or sets output folder.</summary>
        public string OutputFolder { get; set; }

        /// <summary>Gets or sets external script path.
        ///</summary>
        public string Command { get; set; }

        /// <summary>
        /// Gets or sets network folder credentials.
        /// </summary>
        public int? FolderCredentialId { get; set; }

        /// <summary>
        /// Gets or sets external script credentials.
        /// </summary>
        public int? ScriptCredentialId { get; set; }
    }
}
