/*
 * Repeats the AgentPolicyChildJobInfo fields and adds Details. The class attribute names its
 * schema AgentPolicyChildJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "AgentPolicyChildJobInfo")]
public class AgentPolicyChildJobInfo2
{
    [Sort(Alias = "childJobUid")]
    public Guid? ChildJobUid { get; set; }
    
    public string Name { get; set; }
    
    [Sort(Alias = "agentPolicyUid")]
    public Guid? AgentPolicyUid { get; set; }

    public string ComputerName { get; set; }
    
    [Sort(Alias = "agentUid")]
    public Guid? ProtectedAgentUid { get; set; }
    
    [Find(Alias = "ipAddresses")]
    [FilterCollection(Alias = "ipAddresses")]
    public IEnumerable<string> IpAddresses { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details carries a Filter attribute with Hidden set and no alias. This differs from most
    /// other 2 variants, such as ApplicationBackupJobInfo2, where Details has no attribute; it is
    /// null until assigned.
    /// </summary>
    [Filter(Hidden=true)]
    public IEnumerable<string> Details { get; set; }

    /// <summary>
    /// LastRun is nullable and stays null when no time is set.
    /// </summary>
    public DateTime? LastRun { get; set; }

    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
