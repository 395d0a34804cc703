/*
 * Plain data record for a catalog object: its ids, name, MoRef string, object type and
 * infrastructure.
 */
namespace CalbeVex
{
    public class BvObject : IBvObject
    {
        public long Id { get; set; }
        public long ParentId { get; set; }
        public string ObjectName { get; set; }
        public string MoRef { get; set; }
        public VIObjectType ObjectType { get; set; }
        public BvInfrastructureType Infrastructure { get; set; }
    }
}
