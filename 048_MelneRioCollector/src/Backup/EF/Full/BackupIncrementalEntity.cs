/*
 * Maps an incremental row in backup.model that keeps two optional usn values, Usn and LowerUsn,
 * for one backup collection. It also holds that collection's iterations, an optional historical
 * window and a queue of usn entries.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("incremental", Schema = "backup.model")]
    public class BackupIncrementalEntity
    {
        public BackupIncrementalEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("usn")]
        public long? Usn { get; set; }

        [Column("lower_usn")]
        public long? LowerUsn { get; set; }

        [ForeignKey("collection_id")]
        public virtual BackupCollectionEntity Collection { get; set; }

        public virtual List<BackupIterationEntity> Iterations { get; set; }

        public virtual BackupHistoricalEntity Historical { get; set; }

        public virtual List<BackupUsnEntity> UsnQueue { get; set; }
    }
}
