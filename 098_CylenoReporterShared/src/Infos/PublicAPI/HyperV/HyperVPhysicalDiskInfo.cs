using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's physical disk used for environment monitoring
    /// </summary>
    public class HyperVPhysicalDiskInfo
    {
        /// <summary>
        /// Physical disk ID
        /// </summary>
        public long PhysicalDiskId { get; set; }

        /// <summary>
        /// Storage capacity in bytes
        /// </summary>
        public long? CapacityBytes { get; set; }

        /// <summary>
        /// Free space in bytes
        /// </summary>
        public long? FreeSpaceBytes { get; set; }

        /// <summary>
        /// Host ID
        /// </summary>
        public long? HostId { get; set; }

        /// <summary>
        /// Provisioned storage capacity in bytes
        /// </summary>
        public long? ProvisionedBytes { get; set; }

        /// <summary>
        /// Path
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Represents Business View's groups which include a physical disk
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
