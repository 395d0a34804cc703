/*
 * Holds one CdpPolicy's settings: a status under its own CdpPolicyStatus enum, timing values,
 * cluster and host references, a replica name suffix, and the proxy and application flags.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class CdpPolicyInfo
{
    public Guid? CdpPolicyUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public CdpPolicyStatus Status { get; set; }
    
    public string Name { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// RpoSec and both retention values are non-nullable seconds, while KeepRestorePointsInDays is
    /// in days; when comparing them, 7 days is 604800 seconds.
    /// </summary>
    public int RpoSec { get; set; }

    public int ShortTermRetentionSec { get; set; }

    public int LongTermRetentionSec { get; set; }

    public int KeepRestorePointsInDays { get; set; }

    public string ClusterReference { get; set; }

    public string HostReference { get; set; }

    public string ReplicaNameSuffix { get; set; }

    public bool SourceProxyAutoDetect { get; set; }

    public bool TargetProxyAutoDetect { get; set; }

    public bool IsApplicationAwareEnabled { get; set; }
}
