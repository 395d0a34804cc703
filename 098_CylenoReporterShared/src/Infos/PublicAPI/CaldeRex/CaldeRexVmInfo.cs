/*
 * Describes one virtual machine for the public API, combining scalar inventory fields with
 * collections of guest disks, IP addresses, virtual disks, datastore usage and protection job
 * uids. Attributes set how each field can be reached: some are sortable under aliases that differ
 * from the property name, some are filterable, and the collection properties are marked for
 * finding and collection filtering, several of them hidden. Emphasize flags mark GuestDnsName for
 * sorting and Notes for finding.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexVmInfo
    {
        [Sort(Alias = "virtual_machine_id")]
        public long VmId { get; set; }
        
        public string MoRef { get; set; }
        
        [Sort(Alias = "parent_mo_ref")]
        public long? ParentId { get; set; }
        
        public CaldeRexObjectType? ParentType { get; set; }
        
        public string Name { get; set; }
        
        [Sort(Alias = "virtual_machine_power_state_id")]
        public CaldeRexVmPowerState PowerState { get; set; }
        
        public short? CpuCount { get; set; }
        
        [Sort(Alias = "guest_d_n_s_name", Flags = SortFlags.Emphasize)]
        [Filter(Alias = "guest_d_n_s_name")]
        public string GuestDnsName { get; set; }
        
        public long? MemorySizeMb { get; set; }
        
        /// <summary>
        /// GuestDisks, GuestIpAddresses and VirtualDisks each pair a Find alias with a hidden
        /// FilterCollection that uses the same alias.
        /// </summary>
        [Find(Alias = "guest_disk_file_system")]
        [FilterCollection(Alias = "guest_disk_file_system", Hidden = true)]
        public IEnumerable<VmGuestDisk> GuestDisks { get; set; }
        
        [Find(Alias = "guest_ip_addres")]
        [FilterCollection(Alias = "guest_ip_addres", Hidden = true)]
        public IEnumerable<string> GuestIpAddresses { get; set; }

        public string GuestOs { get; set; }
        
        public bool? IsReplica { get; set; }
        
        public int? VirtualDiskCount { get; set; }

        [Find(Alias = "virtual_disk_file_path")]
        [FilterCollection(Alias = "virtual_disk_file_path", Hidden = true)]
        public IEnumerable<VmVirtualDisk> VirtualDisks { get; set; }
        
        [Sort(Alias = "virtual_machine_connection_state_id")]
        public CaldeRexVmConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Notes is found under the alias comments, not under its own name.
        /// </summary>
        [Find(Alias = "comments", Flags = FindFlags.Emphasize)]
        public string Notes { get; set; }

        public long? TotalDiskCapacityBytes { get; set; }
        
        public IEnumerable<VmDatastoreUsage> DatastoreUsage { get; set; }

        [Sort(Alias = "is_c_d_p_replica")]
        public bool? IsCdpReplica { get; set; }

        public string VirtualHardwareVersion { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        /// <summary>
        /// The elements are nullable Guid values, so an entry in the collection may itself be null;
        /// the same alias is used for sorting and for a hidden filter.
        /// </summary>
        [Sort(Alias = "vm_protection_job_uid")]
        [Filter(Alias = "vm_protection_job_uid", Hidden = true)]
        public IEnumerable<Guid?> VmProtectionJobUids { get; set; }
        
        [Filter(Alias = "business_view_group_id")]
        [Find(Alias = "business_view_group_name")]
        [FilterCollection]
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
