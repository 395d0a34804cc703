namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    /// <summary>
    /// Licensing platform information
    /// </summary>
    public class LicensingPlatformInfo
    {
        /// <summary>
        /// Groups
        /// </summary>
        public LicensingGroupInfo[] Groups { get; set; }
        /// <summary>
        /// Platforms
        /// </summary>
        public PlatformInfo[] Platforms { get; set; }
    }
}
