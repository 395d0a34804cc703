/*
 * Describes a group with an id, a name and a CategoryId value.
 */
namespace CalbeVex
{
    public interface IBvGroup
    {
        int Id { get; set; }
        string Name { get; set; }
        int CategoryId { get; set; }
    }
}
