using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("predicate_resource", Schema = "backup.model")]
    public class BackupPredicateResourceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Uses the same EMemberType as the member resource's Type.
        /// </summary>
        [Column("type")]
        public EMemberType Type { get; set; }

        /// <summary>
        /// One predicate per member resource, keyed by member_id.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Predicate")]
        public virtual BackupMemberResourceEntity MemberResource { get; set; }
    }
}
