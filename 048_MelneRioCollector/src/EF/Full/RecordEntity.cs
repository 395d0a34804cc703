using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Full
{
    [Table("record", Schema = "collector")]
    public class RecordEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("key")]
        public string Key { get; set; }

        [Column("value")]
        public string Value { get; set; }

        /// <summary>
        /// The explicit property that ForeignKey("collection_id") binds to; as a non-nullable int
        /// it makes a collection required for every record.
        /// </summary>
        public int collection_id { get; set; }
        [ForeignKey("collection_id")]
        [InverseProperty("Records")]
        public virtual CollectionEntity Collection { get; set; }

        /// <summary>
        /// One-to-one end of BackupRecordEntity.Record.
        /// </summary>
        [InverseProperty("Record")]
        public virtual BackupRecordEntity BackupRecord { get; set; }
    }
}
