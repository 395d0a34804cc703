/*
 * Two settable records describe one backup of a cloud VM. The second, ProtectedCloudVmBackupInfo2,
 * carries a CustomSwaggerSchema attribute whose Name is "ProtectedCloudVmBackupInfo", the first
 * class's name. The two classes use different enums for Type, and Target replaces RepositoryName.
 * The date field is LastProtectionDate in one and LastProtectedDate in the other. Only the second
 * has BackupSizeBytes and BackupServerName.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm
{
    public class ProtectedCloudVmBackupInfo
    {
        public Guid BackupUid { get; set; }

        public Guid? CloudVmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public CloudVmBackupType Type { get; set; }

        /// <summary>
        /// Not nullable, so a new instance reports 0 until this is set.
        /// </summary>
        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public string RepositoryName { get; set; }

        public long? BackupServerId { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedCloudVmBackupInfo")]
    public class ProtectedCloudVmBackupInfo2
    {
        public Guid BackupUid { get; set; }

        public Guid? CloudVmUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public CloudVmBackupType2 Type { get; set; }

        public int RestorePoints { get; set; }

        public long? BackupSizeBytes { get; set; }

        public string Target { get; set; }

        public DateTime? LastProtectionDate { get; set; }

        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
