/*
 * Describes one restore point of a computer backup. It holds the restore point, backup, computer,
 * job and repository ids, its stored, source, used-source and increment sizes, its backup and
 * creation times, immutability time and a license code. Every field except RestorePointUid is
 * nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    public class RestRestorePointsComputers
    {
        [Column("restorePointUid")]
        public Guid RestorePointUid { get; set; }
        [Column("backupUid")]
        public Guid? BackupUid { get; set; }
        [Column("computerUidInVbr")]
        public Guid? ComputerUidInVbr { get; set; }
        [Column("jobUid")]
        public Guid? JobUid { get; set; }
        [Column("repositoryUid")]
        public Guid? RepositoryUid { get; set; }
        [Column("sizeBytes")]
        public long? SizeBytes { get; set; }
        /// <summary>
        /// SourceSizeBytes and UsedSourceSizeBytes are both kept. For example, a 500 GB source with
        /// 120 GB in use reads as two values, and neither is computed from the other.
        /// </summary>
        [Column("sourceSizeBytes")]
        public long? SourceSizeBytes { get; set; }
        [Column("usedSourceSizeBytes")]
        public long? UsedSourceSizeBytes { get; set; }
        [Column("incrementRawDataSizeBytes")]
        public long? IncrementRawDataSizeBytes { get; set; }
        [Column("backupCreationDate", TypeName = "datetime")]
        public DateTime? BackupCreationDate { get; set; }
        [Column("isIncremental")]
        public bool? IsIncremental { get; set; }
        [Column("immutableTill", TypeName = "datetime")]
        public DateTime? ImmutableTill { get; set; }
        [Column("licenseBehaviour")]
        public int? LicenseBehaviour { get; set; }
        /// <summary>
        /// CreationTime has no datetime type name, unlike BackupCreationDate, so its column type
        /// comes from the provider's default for DateTime.
        /// </summary>
        [Column("creationTime")]
        public DateTime? CreationTime { get; set; }
    }
}
