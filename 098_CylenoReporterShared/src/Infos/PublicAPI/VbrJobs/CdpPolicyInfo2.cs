/*
 * Has exactly the fields of CdpPolicyInfo, with no Details list. Only the class attribute differs,
 * naming its schema CdpPolicyInfo, the class name without the 2 suffix.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "CdpPolicyInfo")]
public class CdpPolicyInfo2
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
    /// Timing values are non-nullable int seconds, so an unset one reads 0.
    /// </summary>
    public int RpoSec { get; set; }

    public int ShortTermRetentionSec { get; set; }

    public int LongTermRetentionSec { get; set; }

    public int KeepRestorePointsInDays { get; set; }

    public string ClusterReference { get; set; }

    public string HostReference { get; set; }

    public string ReplicaNameSuffix { get; set; }

    /// <summary>
    /// The three flags are non-nullable bools, so an unset record reads false.
    /// </summary>
    public bool SourceProxyAutoDetect { get; set; }

    public bool TargetProxyAutoDetect { get; set; }

    public bool IsApplicationAwareEnabled { get; set; }
}
