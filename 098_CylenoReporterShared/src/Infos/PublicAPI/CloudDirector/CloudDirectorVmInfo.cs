using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director VM used for environment monitoring
    /// </summary>
    public class CloudDirectorVmInfo
    {
        /// <summary>
        /// VM ID
        /// </summary>
        public long VmId { get; set; }

        /// <summary>
        /// MoRef
        /// </summary>
        public string MoRef { get; set; }

        /// <summary>
        /// VM name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Reflects the VM's power state
        /// </summary>
        public CaldeRexVmPowerState PowerState { get; set; }

        /// <summary>
        /// Number of virtual CPUs
        /// </summary>
        public short? CpuCount { get; set; }

        /// <summary>
        /// Guest DNS name
        /// </summary>
        public string GuestDnsName { get; set; }

        /// <summary>
        /// Allocated memory in megabytes
        /// </summary>
        public long? MemorySizeMb { get; set; }

        /// <summary>
        /// Collection of items
        /// </summary>
        public IEnumerable<VmGuestDisk> GuestDisks { get; set; }

        /// <summary>
        /// Collection of ip addresses of the VM
        /// </summary>
        public IEnumerable<string> GuestIpAddresses { get; set; }

        /// <summary>
        /// Guest OS's name
        /// </summary>
        public string GuestOs { get; set; }

        /// <summary>
        /// Indicates whether it is a replica VM
        /// </summary>
        public bool? IsReplica { get; set; }

        /// <summary>
        /// Number of virtual disks
        /// </summary>
        public int? VirtualDiskCount { get; set; }

        /// <summary>
        /// Collection of items
        /// </summary>
        public IEnumerable<VmVirtualDisk> VirtualDisks { get; set; }

        /// <summary>
        /// Reflects the server connection state
        /// </summary>
        public CaldeRexVmConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Total disk capacity in bytes
        /// </summary>
        public long? TotalDiskCapacityBytes { get; set; }

        /// <summary>
        /// Collection of items
        /// </summary>
        public IEnumerable<VmDatastoreUsage> DatastoreUsage { get; set; }

        /// <summary>
        /// Indicates whether it is caldeRex Replication including CDP stage
        /// </summary>
        public bool? IsCdpReplica { get; set; }

        /// <summary>
        /// Virtual machine's hardware version
        /// </summary>
        public string VirtualHardwareVersion { get; set; }

        /// <summary>
        /// Last protected date
        /// </summary>
        public DateTime? LastProtectedDate { get; set; }

        /// <summary>
        /// Contains unique job identifiers that protect this virtual machine
        /// </summary>
        public IEnumerable<Guid?> VmProtectionJobUids { get; set; }

        /// <summary>
        /// Represents Business View's groups which include the VM
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }

        /// <summary>
        /// Cloud director ID
        /// </summary>
        public long? CloudDirectorId { get; set; }

        /// <summary>
        /// vAppId
        /// </summary>
        public long? VAppId { get; set; }
        /// <summary>
        /// Organization ID
        /// </summary>
        public long? OrganizationId { get; set; }

    }
}
