using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("referer", Schema = "collector")]
    public class RefererEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// The key that MemberEntity.Referer pairs with.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Referer")]
        public virtual MemberEntity Member { get; set; }

        /// <summary>
        /// A second key into the member table; with no inverse, it forms a separate relationship.
        /// </summary>
        [ForeignKey("referer_member_id")]
        public virtual MemberEntity RefererMember { get; set; }
    }
}
