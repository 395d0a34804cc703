/*
 * Describes a category by id and name, with an object type, an infrastructure kind, a dynamic flag
 * and an expression string.
 */
namespace CalbeVex
{
    public interface IBvCategory
    {
        int Id { get; set; }
        string Name { get; set; }
        bool IsDynamic { get; set; }
        VIObjectType ObjectType { get; set; }
        BvInfrastructureType Infrastructure { get; set; }
        string Expression { get; set; }
    }
}
