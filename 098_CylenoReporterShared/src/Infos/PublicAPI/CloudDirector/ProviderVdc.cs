namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud provider vDC
    /// </summary>
    public class ProviderVdc
    {
        /// <summary>
        /// Provider VDC ID
        /// </summary>
        public long ProviderVdcId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }
}
