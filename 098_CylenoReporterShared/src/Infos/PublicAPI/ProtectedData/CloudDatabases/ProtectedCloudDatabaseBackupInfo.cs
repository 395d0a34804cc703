/*
 * Describes one backup of a cloud database: its backup UID, the database's VBR identifier, the
 * job, the backup type, the restore point count, the last protection time, the target and the
 * backup server by ID and name.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases
{
    public class ProtectedCloudDatabaseBackupInfo
    {
        public Guid BackupUid { get; set; }
        public Guid? CloudDatabaseUidInVbr { get; set; }
        public Guid? JobUid { get; set; }
        public string JobName { get; set; }
        public CloudDatabaseBackupType Type { get; set; }
        public int RestorePoints { get; set; }
        public DateTime? LastProtectionDate { get; set; }
        public string Target { get; set; }
        public long BackupServerId { get; set; }
        public string BackupServerName { get; set; }
    }
}
