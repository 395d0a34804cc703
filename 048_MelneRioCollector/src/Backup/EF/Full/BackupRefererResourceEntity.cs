using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("resource.referer", Schema = "collector.backup")]
    public class BackupRefererResourceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// member_id ties this row to its member (Referer).
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Referer")]
        public virtual BackupMemberResourceEntity MemberResource { get; set; }

        /// <summary>
        /// referer_member_id is a second key into the same member table, with no inverse.
        /// </summary>
        [ForeignKey("referer_member_id")]
        public virtual BackupMemberResourceEntity RefererMemberResource { get; set; }
    }
}
