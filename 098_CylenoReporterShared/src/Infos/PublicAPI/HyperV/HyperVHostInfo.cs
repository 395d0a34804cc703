using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's host used for environment monitoring
    /// </summary>
    public class HyperVHostInfo
    {
        /// <summary>
        /// Host ID
        /// </summary>
        public long HostId { get; set; }

        /// <summary>
        /// Host name 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Error message returned in case of connection problems
        /// </summary>
        public string ConnectionError { get; set; }

        /// <summary>
        /// Returns connection state
        /// </summary>
        public HyperVConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Reflects the host's power state
        /// </summary>
        public HyperVHostPowerState PowerState { get; set; }

        /// <summary>
        /// Total amount of memory in bytes
        /// </summary>
        public long? MemorySizeBytes { get; set; }

        /// <summary>
        /// Number of CPU cores
        /// </summary>
        public short? CpuCount { get; set; }

        /// <summary>
        /// CPU frequency in megahertz
        /// </summary>
        public int? CpuFrequencyMhz { get; set; }

        /// <summary>
        /// CPU model
        /// </summary>
        public string CpuModel { get; set; }

        /// <summary>
        /// Number of CPU sockets
        /// </summary>
        public int? SocketCount { get; set; }

        /// <summary>
        /// Memory megabytes reserved by Hyper-V. This value plus the sum of all 
        /// virtual machine’s reserved megabytes MUST be less than or equal to the Host's AssignableMemory
        /// </summary>
        public long? MemoryReserveMb { get; set; }

        /// <summary>
        /// Software version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Identifier of a parent object of vm (it may be host group ID or host cluster ID)
        /// </summary>
        public long? ParentId { get; set; }

        /// <summary>
        /// Parent type
        /// </summary>
        public HyperVObjectType ParentType { get; set; }

        /// <summary>
        /// Represents Business View's groups which include a host
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
