namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    /// <summary>
    /// Platform information
    /// </summary>
    public class PlatformInfo
    {
        /// <summary>
        /// Platform types information
        /// </summary>
        public PlatformTypeInfo[] PlatformsTypes { get; set; }
    }
}
