using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's VM used for environment monitoring
    /// </summary>
    public class HyperVVmInfo
    {
        /// <summary>
        /// VM ID
        /// </summary>
        public long VmId { get; set; }

        /// <summary>
        /// Guid
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// VM name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Reflects the VM's power state
        /// </summary>
        public HyperVVmPowerState PowerState { get; set; }

        /// <summary>
        /// Number of virtual CPUs
        /// </summary>
        public int? CpuCount { get; set; }

        /// <summary>
        /// Total datastore's committed capacity in bytes
        /// </summary>
        public long? TotalDatastoreCommittedBytes { get; set; }

        /// <summary>
        /// Total datastore's uncommitted capacity in bytes
        /// </summary>
        public long? TotalDatastoreUncommitedBytes { get; set; }

        /// <summary>
        /// Collection of items
        /// </summary>
        public IEnumerable<VmGuestDisk> GuestDisks { get; set; }

        /// <summary>
        /// Collection of ip addresses of the VM
        /// </summary>
        public IEnumerable<string> IpAddresses { get; set; }

        /// <summary>
        /// Guest OS's name
        /// </summary>
        public string GuestOs { get; set; }

        /// <summary>
        /// Indicates whether it is a replica VM
        /// </summary>
        public bool? IsReplica { get; set; }

        /// <summary>
        /// Snapshot folder
        /// </summary>
        public string SnapshotFolder { get; set; }

        /// <summary>
        /// Created at
        /// </summary>
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// Host's ID
        /// </summary>
        public long? HostId { get; set; }

        /// <summary>
        /// Fully-qualified domain name
        /// </summary>
        public string DnsName { get; set; }

        /// <summary>
        /// Indicates whether the dynamic memory is enabled
        /// </summary>
        public bool? DynamicMemoryEnabled { get; set; }

        /// <summary>
        /// Assigned memory in megabytes
        /// </summary>
        public long? AssignedMemoryMb { get; set; }

        /// <summary>
        /// Uptime 
        /// </summary>
        public long? UptimeMs { get; set; }

        /// <summary>
        /// Memory capacity in megabytes
        /// </summary>
        public long? VmAssignedMemoryMb { get; set; }

        /// <summary>
        /// Collection of integration services
        /// </summary>
        public IEnumerable<HyperVIntegrationService> IntegrationServices { get; set; }

        /// <summary>
        /// Reserved CPU capacity in megahertz
        /// </summary>
        public long? CpuMhz { get; set; }

        /// <summary>
        /// Reserved memory capacity in megabytes
        /// </summary>
        public long? MemoryReservationMb { get; set; }

        /// <summary>
        /// Maximum amount of memory in megabytes that a resource pool can be allocated from its parent
        /// </summary>
        public long? MemoryLimitMb { get; set; }

        /// <summary>
        /// Indicates whether the VM is shileded
        /// </summary>
        public bool? IsShielded { get; set; }

        /// <summary>
        /// Last protected date
        /// </summary>
        public DateTime? LastProtectedDate { get; set; }

        /// <summary>
        /// Represents Business View's groups which include the VM
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }

    /// <summary>
    /// Represents hyper-v's network adapter of virtual machine
    /// </summary>
    public class NetworkAdapter
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Represents hyper-v's storage adapter of virtual machine
    /// </summary>
    public class StorageAdapter
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }
}
