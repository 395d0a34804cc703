using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    /// <summary>
    /// The dotted name goes through the provider's sanitizer like every table (Context).
    /// </summary>
    [Table("property.set", Schema = "collector")]
    public class PropertySetEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// One-to-one with a component; no foreign key is declared on this side.
        /// </summary>
        [InverseProperty("PropertySet")]
        public virtual ComponentEntity Component { get; set; }
        [InverseProperty("PropertySet")]
        public virtual List<PropertyEntity> Properties { get; set; }
    }
}
