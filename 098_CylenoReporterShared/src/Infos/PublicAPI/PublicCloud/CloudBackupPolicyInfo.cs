/*
 * CloudBackupPolicyInfo describes a public cloud backup policy: its Uid, name, state, backup
 * server id, platform as free text, VM count, and four LastProtectionInfo records for snapshot,
 * backup, replication and archive.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudBackupPolicyInfo
    {
        public Guid PolicyUid { get; set; }

        public string Name { get; set; }

        public PolicyState State { get; set; }

        public long BackupServerId { get; set; }

        public string Platform { get; set; }

        public int VmCount { get; set; }

        public LastProtectionInfo LastSnapshot { get; set; }

        public LastProtectionInfo LastBackup { get; set; }

        public LastProtectionInfo LastReplication { get; set; }

        public LastProtectionInfo LastArchive { get; set; }
    }

    /// <summary>
    /// Pairs a status with an optional date. Each of the four references above is null until set,
    /// and an unset Status holds its type's default.
    /// </summary>
    public class LastProtectionInfo
    {
        public BackupJobStatus Status { get; set; }

        public DateTime? Date { get; set; }
    }
}
