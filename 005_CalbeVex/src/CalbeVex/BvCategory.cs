/*
 * Plain data record for a category definition, holding its id, name, dynamic flag, target object
 * type, infrastructure and grouping expression.
 */
namespace CalbeVex
{
    public class BvCategory : IBvCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsDynamic { get; set; }
        public VIObjectType ObjectType { get; set; }
        public BvInfrastructureType Infrastructure { get; set; }
        public string Expression { get; set; }
    }
}
