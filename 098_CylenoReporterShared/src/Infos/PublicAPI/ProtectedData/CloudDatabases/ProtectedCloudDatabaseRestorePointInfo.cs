/*
 * Describes one restore point of a cloud database, linking it by UID to its backup, database and
 * job; every identifier and the creation time are nullable.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases
{
    public class ProtectedCloudDatabaseRestorePointInfo
    {
        public Guid? RestorePointUid { get; set; }
        public Guid? BackupUid { get; set; }
        public Guid? CloudDatabaseUidInVbr { get; set; }
        public Guid? JobUid { get; set; }
        public string JobName { get; set; }
        public string Target { get; set; }
        public DateTime? CreationTime { get; set; }
    }
}
