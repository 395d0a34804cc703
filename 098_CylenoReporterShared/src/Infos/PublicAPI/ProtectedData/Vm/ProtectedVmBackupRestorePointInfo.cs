/*
 * Two data classes describe one restore point of a VM backup: its Uid, the backup, VM, job and
 * repository, its size, the source's provisioned and used sizes, file creation time, incremental
 * flag and ImmutableTill time. Every property is nullable in both classes.
 */
using System;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    public class ProtectedVmBackupRestorePointInfo
    {
        public Guid? RestorePointUid { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? VmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public Guid? RepositoryUid { get; set; }

        public long? SizeBytes { get; set; }

        public long? ProvisionSourceSizeBytes { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public DateTime? FileCreationDate { get; set; }

        /// <summary>
        /// bool? has three states: true, false, and null when the flag was never set.
        /// </summary>
        public bool? IsIncremental { get; set; }

        public DateTime? ImmutableTill { get; set; }
    }

    /// <summary>
    /// Its CustomSwaggerSchema Name is the first class's name, and it adds JobName next to JobUid.
    /// </summary>
    [CustomSwaggerSchema(Name = "ProtectedVmBackupRestorePointInfo")]
    public class ProtectedVmBackupRestorePointInfo2
    {
        public Guid? RestorePointUid { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? VmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public long? SizeBytes { get; set; }

        /// <summary>
        /// This is named ProvisionedSourceSizeBytes, but ProvisionSourceSizeBytes in the first
        /// class, so name-based mapping between the two classes will not pair them.
        /// </summary>
        public long? ProvisionedSourceSizeBytes { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public DateTime? FileCreationDate { get; set; }

        public bool? IsIncremental { get; set; }

        public DateTime? ImmutableTill { get; set; }
    }
}
