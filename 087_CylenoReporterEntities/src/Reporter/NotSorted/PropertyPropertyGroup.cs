/*
 * Join entity in reporter.PropertyPropertyGroup that links a Property to a PropertyGroup by their
 * ids. No key is declared here or inferable by convention.
 */
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table(nameof(PropertyPropertyGroup), Schema = "reporter")]
    public class PropertyPropertyGroup
    {
        [Column("PropertyGroup")]
        public int PropertyGroupId { get; set; }
        [Column("Property")]
        public int PropertyId { get; set; }

        public virtual Property Property { get; set; } = null!;
        public virtual PropertyGroup PropertyGroup { get; set; } = null!;
    }
}
