using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("record", Schema = "backup.model")]
    public class BackupRecordEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// record_id links to the collector record, whose BackupRecord is the inverse.
        /// </summary>
        [ForeignKey("record_id")]
        [InverseProperty("BackupRecord")]
        public virtual RecordEntity Record { get; set; }
    }
}
