using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("usn", Schema = "backup.model")]
    public class BackupUsnEntity
    {
        /// <summary>
        /// The key is 64-bit, like Usn.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        [Column("usn")]
        public long Usn { get; set; }

        /// <summary>
        /// Each USN row sits in its incremental's UsnQueue.
        /// </summary>
        [ForeignKey("incremental_id")]
        [InverseProperty("UsnQueue")]
        public virtual BackupIncrementalEntity Incremental { get; set; }
    }
}
