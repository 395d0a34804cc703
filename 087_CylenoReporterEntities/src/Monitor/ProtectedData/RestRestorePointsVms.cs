/*
 * Describes one restore point of a VM backup. It holds the restore point, backup, VM and job ids,
 * the job name, the repository uid, its stored, provisioned, used and increment sizes, and its
 * creation and immutability times and license code.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    public class RestRestorePointsVms
    {
        [Column("restorePointUid")]
        public Guid RestorePointUid { get; set; }
        [Column("backupUid")]
        public Guid? BackupUid { get; set; }
        [Column("vmUidInVbr")]
        public Guid? VmUidInVbr { get; set; }
        [Column("jobUid")]
        public Guid? JobUid { get; set; }
        /// <summary>
        /// The job name is carried on each row, so callers can show it without a join on JobUid.
        /// </summary>
        [Column("jobName")]
        public string JobName { get; set; }
        [Column("repositoryUid")]
        public Guid? RepositoryUid { get; set; }
        [Column("sizeBytes")]
        public long? SizeBytes { get; set; }
        /// <summary>
        /// ProvisionSourceSizeBytes and UsedSourceSizeBytes are both kept. A thin-provisioned VM,
        /// for example, can show 100 GB provisioned and 40 GB used.
        /// </summary>
        [Column("provisionSourceSizeBytes")]
        public long? ProvisionSourceSizeBytes { get; set; }
        [Column("usedSourceSizeBytes")]
        public long? UsedSourceSizeBytes { get; set; }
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
