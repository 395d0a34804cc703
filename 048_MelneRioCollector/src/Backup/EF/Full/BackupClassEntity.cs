/*
 * Maps a class row in backup.model that holds per-class settings: table, namespace, related name
 * and the tombstone, update, countable and bounded flags. It points through class_id at the
 * ClassEntity it belongs to and has no behavior beyond the mapping.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("class", Schema = "backup.model")]
    public class BackupClassEntity
    {
        public BackupClassEntity()
        {
        }


        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("table")]
        public string Table { get; set; }

        [Column("namespace")]
        public string Namespace { get; set; }

        [Column("tombstone")]
        public bool Tombstone { get; set; }

        [Column("related")]
        public string Related { get; set; }

        [Column("update")]
        public bool Update { get; set; }

        [Column("countable")]
        public bool Countable { get; set; }

        [Column("bounded")]
        public bool Bounded { get; set; }

        [ForeignKey("class_id")]
        public virtual ClassEntity Class { get; set; }
    }
}
