/*
 * Entity for the RestorePoints table, with a database-generated Id: a restore point stored whole
 * as its Record, plus columns copied out of it (id, backup time, repository) and the collection it
 * belongs to. The constructor fills every column, while Update replaces only Record, so the copied
 * columns and CreateDate keep their first values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Vbm.CollectorModels;

namespace MelneRio.Collector.Vbm.Models
{
    [Table("RestorePoints")]
    public class DbRestorePoint
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        [Required]
        public Guid RestorePointId { get; set; }
        [Required]
        public Guid CollectionId { get; set; }
        [Required]
        public DateTimeOffset CreateDate { get; set; }
        [Required]
        public DateTimeOffset BackupTime { get; set; }
        [Required]
        public Guid RepositoryId { get; set; }
        [Required]
        public Record Record { get; set; }

        public DbRestorePoint() // For EF
        {
        }

        public DbRestorePoint(VbmRestorePoint restorePoint, Guid collectionId)
        {
            RestorePointId = restorePoint.Id;
            CollectionId = collectionId;
            // CreateDate is when this row was built, not the backup time.
            CreateDate = DateTimeOffset.Now;
            Record = restorePoint;
            BackupTime = (DateTimeOffset)restorePoint.BackupTime;
            RepositoryId = restorePoint.RepositoryId;
        }

        public void Update(VbmRestorePoint restorePoint)
        {
            Record = restorePoint;
        }
    }
}
