using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("ObjectAuditPropertyMap", Schema = "reporter")]
    public class ObjectAuditPropertyMap
    {
        [Required]
        [Column("ObjectAuditDescription")]
        [StringLength(100)]
        public string ObjectAuditDescription { get; set; }
        [Column("ObjectTypeID")]
        public byte ObjectTypeId { get; set; }
        /// <summary>
        /// Nullable, so an audit description can exist without a specific property.
        /// </summary>
        [Column("PropertyID")]
        public int? PropertyId { get; set; }
        /// <summary>
        /// Named Id, so it is the key by convention even though it is declared last.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        public virtual ObjectType ObjectType { get; set; }
        public virtual Property Property { get; set; }
    }
}
