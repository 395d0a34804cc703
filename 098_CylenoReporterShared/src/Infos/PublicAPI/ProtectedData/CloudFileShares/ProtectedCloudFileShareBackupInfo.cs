/*
 * Describes one backup of a cloud file share, shaped like the cloud database backup record: backup
 * UID, share identifier, job, backup type, restore point count, last protection time, target and
 * backup server.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares
{
    public class ProtectedCloudFileShareBackupInfo
    {
        public Guid BackupUid { get; set; }
        public Guid? CloudFileShareUidInVbr { get; set; }
        public Guid? JobUid { get; set; }
        public string JobName { get; set; }
        public CloudFileShareBackupType Type { get; set; }
        public int RestorePoints { get; set; }
        public DateTime? LastProtectionDate { get; set; }
        public string Target { get; set; }
        public long BackupServerId { get; set; }
        public string BackupServerName { get; set; }
    }
}
