namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    /// <summary>
    /// TORDETO license settings.
    /// </summary>
    public class MelneRioLicenseSettings
    {
        /// <summary>
        /// Indicates whether license website auto update check is enabled.
        /// </summary>
        public bool AutoUpdateEnabled { get; set; }
        /// <summary>
        /// Indicates whether the license is in managed mode.
        /// </summary>
        public bool ManagedMode { get; set; }
    }
}
