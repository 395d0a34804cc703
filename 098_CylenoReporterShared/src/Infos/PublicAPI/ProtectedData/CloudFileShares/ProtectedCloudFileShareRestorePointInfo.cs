/*
 * Describes one restore point of a cloud file share, linked by UID to its backup, share and job.
 * Unlike the database restore point, it also records the original size in bytes.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares
{
    public class ProtectedCloudFileShareRestorePointInfo
    {
        public Guid? RestorePointUid { get; set; }
        public Guid? BackupUid { get; set; }
        public Guid? CloudFileShareUidInVbr { get; set; }
        public Guid? JobUid { get; set; }
        public string JobName { get; set; }
        public string Target { get; set; }
        public long? OriginalSizeBytes { get; set; }
        public DateTime? CreationTime { get; set; }
    }
}
