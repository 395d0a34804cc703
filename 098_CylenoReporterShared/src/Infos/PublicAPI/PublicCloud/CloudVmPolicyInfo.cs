/*
 * CloudVmPolicyInfo describes a public cloud VM policy: Uid, name, state, instances with a
 * separate count, platform, instance type, backup server, and date and status pairs for the last
 * snapshot, backup, replication and archive. Its properties match CloudDatabasePolicyInfo except
 * that InstanceType is CloudVmInstanceType.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudVmPolicyInfo
    {
        public Guid PolicyUid { get; set; }

        public string PolicyName { get; set; }

        public PolicyState State { get; set; }

        public IEnumerable<CloudInstance> Instances { get; set; }

        /// <summary>
        /// The count is a plain settable int, kept apart from Instances.
        /// </summary>
        public int InstancesCount { get; set; }

        public CloudPlatform Platform { get; set; }

        public CloudVmInstanceType InstanceType { get; set; }

        public long BackupServerId { get; set; }
        
        public string BackupServerName { get; set; }

        public DateTime? LastSnapshotDate { get; set; }

        public BackupJobStatus LastSnapshotStatus { get; set; }

        public DateTime? LastBackupDate { get; set; }

        public BackupJobStatus LastBackupStatus { get; set; }

        public DateTime? LastReplicationDate { get; set; }

        public BackupJobStatus LastReplicationStatus { get; set; }

        public DateTime? LastArchiveDate { get; set; }

        public BackupJobStatus LastArchiveStatus { get; set; }
    }
}
