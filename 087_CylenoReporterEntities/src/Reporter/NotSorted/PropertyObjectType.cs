/*
 * Join entity in reporter.PropertyObjectType that links a Property to an ObjectType. It declares
 * no key, and EF Core infers none from these names.
 */
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table(nameof(PropertyObjectType), Schema = "reporter")]
    public class PropertyObjectType
    {
        [Column("ObjectType")]
        public byte ObjectTypeId { get; set; }
        [Column("Property")]
        public int PropertyId { get; set; }

        public virtual ObjectType ObjectType { get; set; } = null!;
        public virtual Property Property { get; set; } = null!;
    }
}
