using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("reference_resource", Schema = "backup.model")]
    public class BackupReferenceResourceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// class_id has no inverse attribute, unlike member_id below.
        /// </summary>
        [ForeignKey("class_id")]
        public virtual BackupClassResourceEntity ClassResource { get; set; }

        [ForeignKey("member_id")]
        [InverseProperty("Reference")]
        public virtual BackupMemberResourceEntity MemberResource { get; set; }
    }
}
