/*
 * Maps one row of monitor.RestProtectedVMBackups, which holds one backup's job details, restore
 * point counts and sizes, last protection time and target repository. BackupUid is the key, and
 * VmUidInVbr and JobUid are nullable, so a backup row can exist without a matching VM or job. The
 * repository is described by a non-null id, an optional uid, a name and a type.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("RestProtectedVMBackups", Schema = "monitor")]
    public class ProtectedVmBackup
    {
        /// <summary>
        /// BackupUid is the key, so each backup appears once, no matter how many VMs or jobs refer
        /// to it.
        /// </summary>
        [Key]
        public Guid BackupUid { get; set; }
        public Guid? VmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        [StringLength(256)]
        public string JobName { get; set; }

        public int? JobType { get; set; }

        public long? TotalRestorePointSizeBytes { get; set; }

        public long? LatestRestorePointSizeBytes { get; set; }

        public int? RestorePoints { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? LastProtectedDate { get; set; }

        public long BackupServerId { get; set; }

        public string RepositoryName { get; set; }
        public short? RepositoryType { get; set; }

        /// <summary>
        /// RepositoryId is a non-null long, so a NULL in this column fails when the row is read,
        /// while the uid next to it may be null.
        /// </summary>
        public long RepositoryId { get; set; }
        public Guid? RepositoryUidInVbr { get; set; }

        /// <summary>
        /// The unique size and count sit beside the totals above. For example, RestorePoints 10
        /// with UniqueRestorePoints 4 gives two separate figures, and the code does not derive
        /// either one from the other.
        /// </summary>
        public long? TotalUniqueRestorePointSizeBytes { get; set; }

        public int? UniqueRestorePoints { get; set; }

        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
