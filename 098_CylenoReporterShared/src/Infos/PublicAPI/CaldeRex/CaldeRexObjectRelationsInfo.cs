/*
 * Links one object to its parent, giving the id, name and type of each side. Ids and types are
 * sortable and names are filterable, each under its own snake_case alias.
 */
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexObjectRelationsInfo
    {
        [Sort(Alias = "object_id")]
        public long ObjectId { get; set; }
        
        [Filter(Alias = "object_name")]
        public string ObjectName { get; set; }
        
        [Sort(Alias = "object_type_id")]
        public CaldeRexObjectType ObjectType { get; set; }
        
        /// <summary>
        /// ParentId and ParentType are nullable, while ObjectId and ObjectType are not.
        /// </summary>
        [Sort(Alias = "parent_id")]
        public long? ParentId { get; set; }

        [Filter(Alias = "parent_name")]
        public string ParentName { get; set; }
        
        [Sort(Alias = "parent_type_id")]
        public CaldeRexObjectType? ParentType { get; set; }
    }
}
