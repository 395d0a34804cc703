/*
 * Maps a row of collector.associator that links two members, one through the member_id key and the
 * other through associator_member_id, which is also exposed as a plain int property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF.Full
{
    [Table("associator", Schema = "collector")]
    public class AssociatorEntity
    {
        public AssociatorEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// This is the key property that the AssociatorMember navigation names in its ForeignKey
        /// attribute, so that link can be set or read by id without loading the member.
        /// </summary>
        public int associator_member_id { get; set; }

        [ForeignKey("member_id")]
        public virtual MemberEntity Member { get; set; }

        [ForeignKey("associator_member_id")]
        public virtual MemberEntity AssociatorMember { get; set; }
    }
}
