/*
 * CloudDatabasePolicyInfo describes a public cloud database policy: its Uid, name, state,
 * instances, platform, instance type and backup server. It also keeps a date and status for the
 * last snapshot, backup, replication and archive as separate flat properties rather than nested
 * records.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudDatabasePolicyInfo
    {
        public Guid PolicyUid { get; set; }

        public string PolicyName { get; set; }

        public PolicyState State { get; set; }

        public IEnumerable<CloudInstance> Instances { get; set; }

        /// <summary>
        /// Set independently of Instances, and nothing here keeps it equal to that sequence's item
        /// count, so a count of 3 can sit beside a null Instances.
        /// </summary>
        public int InstancesCount { get; set; }

        public CloudPlatform Platform { get; set; }

        public CloudDatabaseInstanceType InstanceType { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public DateTime? LastSnapshotDate { get; set; }

        /// <summary>
        /// Each status is non-nullable while its date is nullable, so a null date can sit beside a
        /// status holding its type's default.
        /// </summary>
        public BackupJobStatus LastSnapshotStatus { get; set; }

        public DateTime? LastBackupDate { get; set; }

        public BackupJobStatus LastBackupStatus { get; set; }

        public DateTime? LastReplicationDate { get; set; }

        public BackupJobStatus LastReplicationStatus { get; set; }

        public DateTime? LastArchiveDate { get; set; }

        public BackupJobStatus LastArchiveStatus { get; set; }
    }
}
