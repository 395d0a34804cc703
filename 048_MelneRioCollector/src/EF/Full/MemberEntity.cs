using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Full
{
    [Table("member", Schema = "collector")]
    public class MemberEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("array")]
        public bool Array { get; set; }

        [Column("key")]
        public bool Key { get; set; }

        [Column("meta")]
        public EMeta? Meta { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("param")]
        public string Param { get; set; }

        [Column("source")]
        public ESource Source { get; set; }

        [Column("type")]
        public EMemberType Type { get; set; }

        /// <summary>
        /// class_id is a shadow foreign key; ClassEntity.Members is the other end.
        /// </summary>
        [ForeignKey("class_id")]
        [InverseProperty("Members")]
        public virtual ClassEntity Class { get; set; }

        /// <summary>
        /// These are one-to-one ends of member_id columns on the related tables; the member row
        /// holds none of those keys.
        /// </summary>
        [InverseProperty("Member")]
        public virtual BackupMemberEntity BackupMember { get; set; }
        [InverseProperty("Member")]
        public virtual AssociatorEntity Associator { get; set; }
        [InverseProperty("Member")]
        public virtual MethodEntity Method { get; set; }
        [InverseProperty("Member")]
        public virtual PredicateEntity Predicate { get; set; }
        [InverseProperty("Member")]
        public virtual ReferenceEntity Reference { get; set; }
        /// <summary>
        /// Only RefererEntity.Member lands here; RefererEntity.RefererMember, through
        /// referer_member_id, has no navigation back.
        /// </summary>
        [InverseProperty("Member")]
        public virtual RefererEntity Referer { get; set; }
    }
}
