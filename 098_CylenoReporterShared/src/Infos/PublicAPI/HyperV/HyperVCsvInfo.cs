using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's cluster shared volume used for environment monitoring
    /// </summary>
    public class HyperVCsvInfo
    {
        /// <summary>
        /// Cluster shared volume ID
        /// </summary>
        public long CsvDiskId { get; set; }

        /// <summary>
        /// Host cluster ID
        /// </summary>
        public long? ClusterId { get; set; }

        /// <summary>
        /// Cluster shared volume name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Storage capacity in megabytes
        /// </summary>
        public int? CapacityMb { get; set; }

        /// <summary>
        /// Free space in megabytes
        /// </summary>
        public int? FreeSpaceMb { get; set; }

        /// <summary>
        /// Provisioned storage capacity in megabytes
        /// </summary>
        public int? ProvisionedMb { get; set; }

        /// <summary>
        /// Path
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Represents Business View's groups which include a host cluster
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
