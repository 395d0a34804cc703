/*
 * Maps a filter row in backup.model: a filter type plus an explicit string, attached through
 * collection_id to one BackupCollectionEntity, which points back through its Filter navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("filter", Schema = "backup.model")]
    public class BackupFilterEntity
    {
        public BackupFilterEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("type")]
        public EFilterType Type { get; set; }

        [Column("explicit")]
        public string Explicit { get; set; }

        [ForeignKey("collection_id")]
        public virtual BackupCollectionEntity Collection { get; set; }
    }
}
