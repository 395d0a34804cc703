namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director orgVdc network pool
    /// </summary>
    public class OrganizationVdcNetworkPool
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// UsedIpCount
        /// </summary>
        public int UsedIpCount { get; set; }
        /// <summary>
        /// TotalIpCount
        /// </summary>
        public int TotalIpCount { get; set; }
    }
}
