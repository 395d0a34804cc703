/*
 * CloudFileSharePolicyInfo describes a public cloud file share policy with the same identity,
 * instance and server fields as the database and VM policy classes. It keeps last-run date and
 * status pairs only for snapshot and replication.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudFileSharePolicyInfo
    {
        public Guid PolicyUid { get; set; }

        public string PolicyName { get; set; }

        public PolicyState State { get; set; }

        /// <summary>
        /// InstancesCount is set separately from Instances and is not derived from it.
        /// </summary>
        public IEnumerable<CloudInstance> Instances { get; set; }

        public int InstancesCount { get; set; }

        public CloudFileSharesPlatform Platform { get; set; }

        public CloudFileShareInstanceType InstanceType { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public DateTime? LastSnapshotDate { get; set; }

        public BackupJobStatus LastSnapshotStatus { get; set; }

        public DateTime? LastReplicationDate { get; set; }

        public BackupJobStatus LastReplicationStatus { get; set; }
    }
}
