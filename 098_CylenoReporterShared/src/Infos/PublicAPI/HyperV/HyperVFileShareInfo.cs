using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's file share used for environment monitoring
    /// </summary>
    public class HyperVFileShareInfo
    {
        /// <summary>
        /// File share ID
        /// </summary>
        public long FileShareId { get; set; }

        /// <summary>
        /// File share name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// File server ID
        /// </summary>
        public long FileServerId { get; set; }

        /// <summary>
        /// Indicates whether it is HA
        /// </summary>
        public bool? IsHa { get; set; }

        /// <summary>
        /// Storage capacity in bytes
        /// </summary>
        public long? CapacityBytes { get; set; }

        /// <summary>
        /// Free space in bytes
        /// </summary>
        public long? FreeSpaceBytes { get; set; }

        /// <summary>
        /// Provisioned storage capacity in bytes
        /// </summary>
        public long? ProvisionedBytes { get; set; }

        /// <summary>
        /// Represents Business View's groups which include a file share
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
