namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director provider vDC used for environment monitoring
    /// </summary>
    public class ProviderVdcInfo
    {
        /// <summary>
        /// Provider VDC ID
        /// </summary>
        public long ProviderVdcId { get; set; }
        /// <summary>
        /// Href
        /// </summary>
        public string Href { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Allocation in megahertz
        /// </summary>
        public long? CpuAllocationMhz { get; set; }
        /// <summary>
        /// Limit in megahertz
        /// </summary>
        public long? CpuLimitMhz { get; set; }
        /// <summary>
        /// Usage in megahertz
        /// </summary>
        public long? CpuUsedMhz { get; set; }
        /// <summary>
        /// Allocation in megabytes
        /// </summary>
        public long? MemoryAllocationMb { get; set; }
        /// <summary>
        /// Limit in megabytes
        /// </summary>
        public long? MemoryLimitMb { get; set; }
        /// <summary>
        /// Usage in megabytes
        /// </summary>
        public long? MemoryUsedMb { get; set; }
        /// <summary>
        /// allocation in megabytes
        /// </summary>
        public long? StorageAllocationMb { get; set; }
        /// <summary>
        /// Limit in megabytes
        /// </summary>
        public long? StorageLimitMb { get; set; }
        /// <summary>
        /// Usage in megabytes
        /// </summary>
        public long? StorageUsedMb { get; set; }

        /// <summary>
        /// Cloud director ID
        /// </summary>
        public long? CloudDirectorId { get; set; }
    }
}
