/*
 * Two settable records describe one restore point of a cloud VM backup. Every identifier is
 * nullable, so a point can lack its backup, VM or job link. ProtectedCloudVmRestorePointInfo2,
 * with CustomSwaggerSchema Name "ProtectedCloudVmRestorePointInfo", replaces RepositoryName with
 * Target. It drops IsIncremental and adds JobName and BackupSizeBytes.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm
{
    public class ProtectedCloudVmRestorePointInfo
    {
        public Guid? RestorePointUid { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? CloudVmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string RepositoryName { get; set; }

        public long? OriginalSizeBytes { get; set; }

        public DateTime? CreationTime { get; set; }

        public bool? IsIncremental { get; set; }

        /// <summary>
        /// Null when no immutability end time is present.
        /// </summary>
        public DateTime? ImmutableTill { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedCloudVmRestorePointInfo")]
    public class ProtectedCloudVmRestorePointInfo2
    {
        public Guid? RestorePointUid { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? CloudVmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public string Target { get; set; }

        public long? OriginalSizeBytes { get; set; }

        public long? BackupSizeBytes { get; set; }

        public DateTime? CreationTime { get; set; }

        public DateTime? ImmutableTill { get; set; }
    }
}
