/*
 * Maps reporter.PropertyGroup, a named group that properties join through PropertyPropertyGroup
 * rows. The constructor starts that collection empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table(nameof(PropertyGroup), Schema = "reporter")]
    public class PropertyGroup
    {
        public PropertyGroup()
        {
            PropertyPropertyGroups = new HashSet<PropertyPropertyGroup>();
        }

        /// <summary>
        /// The column is the lower-case id, but the property name Id still matches EF Core's key
        /// convention.
        /// </summary>
        [Column("id")]
        public int Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(300)]
        public string Name { get; set; } = null!;

        public virtual ICollection<PropertyPropertyGroup> PropertyPropertyGroups { get; set; }
    }
}
