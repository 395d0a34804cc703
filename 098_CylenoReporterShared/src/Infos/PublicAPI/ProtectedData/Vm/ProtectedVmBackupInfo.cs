/*
 * Two data classes summarize one backup of a protected VM: its Uid, the VM and job, the backup
 * type, total and latest restore point sizes, restore point count, last protection time,
 * repository and backup server id. The second class adds the backup server name and unique restore
 * point figures. It nests ProtectedDataRepositoryInfo2 in place of ProtectedDataRepositoryInfo.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    public class ProtectedVmBackupInfo
    {
        public Guid BackupUid { get; set; }

        public Guid? VmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public VmBackupType Type { get; set; }

        /// <summary>
        /// Sizes are long? so values past int's 2,147,483,647 limit, such as 5,000,000,000, still
        /// fit. A null is kept distinct from 0.
        /// </summary>
        public long? TotalRestorePointSizeBytes { get; set; }

        public long? LatestRestorePointSizeBytes { get; set; }

        /// <summary>
        /// This is non-nullable, so it reads 0 when unset, whereas UniqueRestorePoints in the
        /// second class is int? and can be null.
        /// </summary>
        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public ProtectedDataRepositoryInfo Repository { get; set; }

        public long? BackupServerId { get; set; }
    }

    /// <summary>
    /// Its CustomSwaggerSchema Name is the first class's name. Type uses VmBackupType2, so copying
    /// from the first class must convert it along with Repository.
    /// </summary>
    [CustomSwaggerSchema(Name = "ProtectedVmBackupInfo")]
    public class ProtectedVmBackupInfo2
    {
        public Guid BackupUid { get; set; }

        public Guid? VmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public VmBackupType2 Type { get; set; }

        public long? TotalRestorePointSizeBytes { get; set; }

        public long? LatestRestorePointSizeBytes { get; set; }

        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public ProtectedDataRepositoryInfo2 Repository { get; set; }

        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public long? TotalUniqueRestorePointsSizeBytes { get; set; }

        public int? UniqueRestorePoints { get; set; }
    }
}
