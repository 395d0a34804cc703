/*
 * Maps a historical row in backup.model holding a time window between Lower and Upper. It is
 * linked to an incremental setting through incremental_id and to a member through member_id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("historical", Schema = "backup.model")]
    public class BackupHistoricalEntity
    {
        public BackupHistoricalEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("upper")]
        public DateTime Upper { get; set; }

        [Column("lower")]
        public DateTime Lower { get; set; }

        [ForeignKey("incremental_id")]
        public virtual BackupIncrementalEntity Incremental { get; set; }

        [ForeignKey("member_id")]
        public virtual BackupMemberEntity Member { get; set; }
    }
}
