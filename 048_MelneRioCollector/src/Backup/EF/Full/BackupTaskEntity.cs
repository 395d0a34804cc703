using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("task", Schema = "backup.model")]
    public class BackupTaskEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// task_id links to the collector task, whose BackupTask is the inverse.
        /// </summary>
        [ForeignKey("task_id")]
        [InverseProperty("BackupTask")]
        public virtual TaskEntity Task { get; set; }
    }
}
