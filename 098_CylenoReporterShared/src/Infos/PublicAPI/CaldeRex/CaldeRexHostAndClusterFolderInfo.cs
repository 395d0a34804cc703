/*
 * Holds one host-and-cluster folder record: id, name, MoRef and a nullable parent link, with
 * ParentId sortable under the alias parent_mo_ref.
 */
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexHostAndClusterFolderInfo
    {
        public long FolderId { get; set; }
        
        public string Name { get; set; }

        public string MoRef { get; set; }
        
        [Sort(Alias = "parent_mo_ref")]
        public long? ParentId { get; set; }
        
        public CaldeRexObjectType? ParentType { get; set; }
    }
}
