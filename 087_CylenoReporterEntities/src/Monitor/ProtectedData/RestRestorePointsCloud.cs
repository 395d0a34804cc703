/*
 * Describes one restore point of a cloud VM backup. It holds the restore point, backup, cloud VM
 * and job ids, the repository name, its sizes, creation and immutability times, and a license
 * code.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    public class RestRestorePointsCloud
    {
        [Column("restorePointUid")]
        public Guid RestorePointUid { get; set; }
        [Column("backupUid")]
        public Guid? BackupUid { get; set; }
        [Column("cloudVmUidInVbr")]
        public Guid? CloudVmUidInVbr { get; set; }
        [Column("jobUid")]
        public Guid? JobUid { get; set; }
        /// <summary>
        /// The repository is named by text here, whereas the other restore point classes store a
        /// repository uid.
        /// </summary>
        [Column("repositoryName")]
        public string RepositoryName { get; set; }
        [Column("sizeBytes")]
        public long? SizeBytes { get; set; }
        [Column("usedSourceSizeBytes")]
        public long? UsedSourceSizeBytes { get; set; }
        /// <summary>
        /// IncrementRawDataSizeBytes sits beside SizeBytes and UsedSourceSizeBytes as its own
        /// figure, and the code derives none of them from another.
        /// </summary>
        [Column("incrementRawDataSizeBytes")]
        public long? IncrementRawDataSizeBytes { get; set; }
        [Column("backupCreationDate", TypeName = "datetime")]
        public DateTime? BackupCreationDate { get; set; }
        [Column("isIncremental")]
        public bool? IsIncremental { get; set; }
        /// <summary>
        /// ImmutableTill is null when no immutability time is stored.
        /// </summary>
        [Column("immutableTill", TypeName = "datetime")]
        public DateTime? ImmutableTill { get; set; }
        [Column("licenseBehaviour")]
        public int? LicenseBehaviour { get; set; }
    }
}
