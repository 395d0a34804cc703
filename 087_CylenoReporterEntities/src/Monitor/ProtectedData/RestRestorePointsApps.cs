/*
 * Describes one restore point of an application backup. It holds the restore point, backup,
 * application, job and repository ids, its sizes, creation and immutability times, and a license
 * code. It also links to the job and repository objects.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    public class RestRestorePointsApps
    {
        [Column("restorePointUid")]
        public Guid RestorePointUid { get; set; }
        [Column("backupUid")]
        public Guid? BackupUid { get; set; }
        [Column("applicationUidInVbr")]
        public Guid? ApplicationUidInVbr { get; set; }
        /// <summary>
        /// JobUid is a non-nullable Guid here, whereas it is Guid? in the cloud, computer and VM
        /// restore point classes.
        /// </summary>
        [Column("jobUid")]
        public Guid JobUid { get; set; }
        [Column("repositoryUid")]
        public Guid? RepositoryUid { get; set; }
        [Column("sizeBytes")]
        public long? SizeBytes { get; set; }
        [Column("usedSourceSizeBytes")]
        public long? UsedSourceSizeBytes { get; set; }
        [Column("incrementRawDataSizeBytes")]
        public long? IncrementRawDataSizeBytes { get; set; }
        [Column("backupCreationDate", TypeName = "datetime")]
        public DateTime? BackupCreationDate { get; set; }
        /// <summary>
        /// IsIncremental is nullable, so null means the point's kind is unknown, which is not the
        /// same as a full backup.
        /// </summary>
        [Column("isIncremental")]
        public bool? IsIncremental { get; set; }
        /// <summary>
        /// ImmutableTill is null when no immutability time is stored. Otherwise it is the time
        /// until which the point is held immutable.
        /// </summary>
        [Column("immutableTill", TypeName = "datetime")]
        public DateTime? ImmutableTill { get; set; }
        [Column("licenseBehaviour")]
        public int? LicenseBehaviour { get; set; }

        /// <summary>
        /// BpJob and BpRepositoryBase load the job and repository objects that JobUid and
        /// RepositoryUid identify as plain values.
        /// </summary>
        public virtual BpJob BpJob { get; set; }
        public virtual BpRepositoryBase BpRepositoryBase { get; set; }
    }
}
