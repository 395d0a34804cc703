using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("iteration", Schema = "backup.model")]
    public class BackupIterationEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Lower and Upper are 64-bit bounds, and nothing here enforces Lower &lt;= Upper.
        /// </summary>
        [Column("lower")]
        public long Lower { get; set; }

        [Column("upper")]
        public long Upper { get; set; }

        /// <summary>
        /// Many iterations belong to one incremental through incremental_id.
        /// </summary>
        [ForeignKey("incremental_id")]
        [InverseProperty("Iterations")]
        public virtual BackupIncrementalEntity Incremental { get; set; }
    }
}
