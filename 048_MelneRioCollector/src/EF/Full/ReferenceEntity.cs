using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("reference", Schema = "collector")]
    public class ReferenceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// class_id points to the referenced class; no navigation leads back.
        /// </summary>
        [ForeignKey("class_id")]
        public virtual ClassEntity Class { get; set; }

        /// <summary>
        /// Paired with MemberEntity.Reference through member_id.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Reference")]
        public virtual MemberEntity Member { get; set; }
    }
}
