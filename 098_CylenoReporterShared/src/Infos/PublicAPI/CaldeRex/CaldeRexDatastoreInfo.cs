/*
 * Carries one datastore record as settable properties with no behaviour of its own; the attributes
 * mark which properties take part in sorting, filtering and finding, and under which alias
 * strings.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexDatastoreInfo
    {
        public long DatastoreId { get; set; }
        
        public string MoRef { get; set; }
        
        /// <summary>
        /// The sort alias is parent_mo_ref, not a name built from ParentId, even though the
        /// property holds a numeric id.
        /// </summary>
        [Sort(Alias = "parent_mo_ref")]
        public long? ParentId { get; set; }
        
        public CaldeRexObjectType? ParentType { get; set; }
        
        public string Name { get; set; }

        public CaldeRexDatastoreType Type { get; set; }

        public DatastoreConnectionState ConnectionState { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// Both sizes are nullable byte counts, so an unset size reads null rather than zero.
        /// </summary>
        public long? CapacityBytes { get; set; }
        
        public long? FreeSpaceBytes { get; set; }

        public int? VmCount { get; set; }

        public int? HostCount { get; set; }
        
        [Filter(Alias = "business_view_group_id")]
        [Find(Alias = "business_view_group_name")]
        [FilterCollection]
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}
