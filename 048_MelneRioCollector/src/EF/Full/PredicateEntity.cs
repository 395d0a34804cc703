using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("predicate", Schema = "collector")]
    public class PredicateEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Uses the same EMemberType as MemberEntity.Type.
        /// </summary>
        [Column("type")]
        public EMemberType Type { get; set; }

        /// <summary>
        /// Shadow member_id, paired with MemberEntity.Predicate.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Predicate")]
        public virtual MemberEntity Member { get; set; }
    }
}
