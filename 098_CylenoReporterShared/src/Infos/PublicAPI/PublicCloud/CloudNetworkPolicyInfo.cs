/*
 * CloudNetworkPolicyInfo describes a public cloud network policy: its Uid, name, state, platform,
 * instance type and backup server, with only the last backup's date and status. Unlike the other
 * cloud policy classes, it has no Instances list.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudNetworkPolicyInfo
    {
        public Guid PolicyUid { get; set; }

        public string PolicyName { get; set; }

        public PolicyState State { get; set; }

        public CloudNetworksPlatform Platform { get; set; }

        public CloudNetworkInstanceType InstanceType { get; set; }

        public long BackupServerId { get; set; }
        
        public string BackupServerName { get; set; }

        public DateTime? LastBackupDate { get; set; }

        public BackupJobStatus LastBackupStatus { get; set; }
    }
}
