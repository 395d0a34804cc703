/*
 * Holds one host's inventory, state and usage figures as settable properties. Only ParentId
 * carries a sort alias, and only BusinessViewGroupIds carries the filter and find aliases; every
 * other property has no attribute.
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexHostInfo
    {
        public long HostId { get; set; }

        public string MoRef { get; set; }

        public string Name { get; set; }

        [Sort(Alias = "parent_mo_ref")]
        public long? ParentId { get; set; }

        public CaldeRexObjectType? ParentType { get; set; }

        public int? Port { get; set; }

        /// <summary>
        /// ConnectionState and PowerState are non-nullable enums, so an unset record reports each
        /// enum's default value rather than null.
        /// </summary>
        public CaldeRexHostConnectionState ConnectionState { get; set; }

        public CaldeRexHostPowerState PowerState { get; set; }

        public string Vendor { get; set; }

        public string Model { get; set; }

        public int? SocketCount { get; set; }

        public int? CpuPackageCount { get; set; }

        public int? CpuCoreCount { get; set; }

        public string CpuModel { get; set; }

        public int? CpuMhz { get; set; }

        /// <summary>
        /// Capacity and usage use different units: MemorySizeBytes is in bytes while MemoryUsageMb
        /// is in Mb, so one must be converted before the two are compared.
        /// </summary>
        public long? MemorySizeBytes { get; set; }

        public int? NicCount { get; set; }

        public bool? IsMaintenanceModeEnabled { get; set; }

        public int? MemoryUsageMb { get; set; }

        public int? CpuUsageMhz { get; set; }

        public bool? IsVmotionEnabled { get; set; }

        public string ConnectionError { get; set; }

        public string Version { get; set; }
        
        [Filter(Alias = "business_view_group_id")]
        [Find(Alias = "business_view_group_name")]
        [FilterCollection]
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
