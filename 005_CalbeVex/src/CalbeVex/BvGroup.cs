/*
 * Plain data record for a group: its id, name and owning category id.
 */
namespace CalbeVex
{
    public class BvGroup : IBvGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CategoryId { get; set; }
    }
}
