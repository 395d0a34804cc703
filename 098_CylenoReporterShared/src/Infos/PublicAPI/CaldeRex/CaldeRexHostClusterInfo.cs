/*
 * Describes one host cluster as plain settable properties. ParentId, IsDasEnabled, IsDrsEnabled
 * and HostCount carry sort aliases, and BusinessViewGroupIds is marked for collection filtering by
 * id and for finding by group name.
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexHostClusterInfo
    {
        public long HostClusterId { get; set; }

        public string MoRef { get; set; }
        
        [Sort(Alias = "parent_mo_ref")]
        public long? ParentId { get; set; }
        
        public CaldeRexObjectType? ParentType { get; set; }
        
        public string Name { get; set; }
        
        /// <summary>
        /// These aliases spell the short names letter by letter, as in is_d_a_s_enabled.
        /// </summary>
        [Sort(Alias = "is_d_a_s_enabled")]
        public bool? IsDasEnabled { get; set; }
        
        [Sort(Alias = "is_d_r_s_enabled")]
        public bool? IsDrsEnabled { get; set; }
        
        /// <summary>
        /// CPU capacity is in MHz and memory in bytes; both are nullable, so an unset total stays
        /// null rather than zero.
        /// </summary>
        public long? CpuTotalMhz { get; set; }
        
        public long? TotalMemoryBytes { get; set; }
        
        public int? CpuCoreCount { get; set; }
        
        [Sort(Alias = "host_count")]
        public int? HostCount { get; set; }
        
        [Filter(Alias = "business_view_group_id")]
        [Find(Alias = "business_view_group_name")]
        [FilterCollection]
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
