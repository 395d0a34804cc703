/*
 * Holds one child job of an agent policy, linked to its policy by AgentPolicyUid and to the
 * protected agent by ProtectedAgentUid. The uids and the status are sortable under camelCase
 * aliases.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class AgentPolicyChildJobInfo
{
    [Sort(Alias = "childJobUid")]
    public Guid? ChildJobUid { get; set; }
    
    public string Name { get; set; }
    
    [Sort(Alias = "agentPolicyUid")]
    public Guid? AgentPolicyUid { get; set; }

    public string ComputerName { get; set; }
    
    /// <summary>
    /// The sort alias is agentUid, which is shorter than the property name.
    /// </summary>
    [Sort(Alias = "agentUid")]
    public Guid? ProtectedAgentUid { get; set; }
    
    /// <summary>
    /// IpAddresses can be found and collection-filtered under the alias ipAddresses, and neither
    /// attribute sets Hidden.
    /// </summary>
    [Find(Alias = "ipAddresses")]
    [FilterCollection(Alias = "ipAddresses")]
    public IEnumerable<string> IpAddresses { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }

    public DateTime? LastRun { get; set; }

    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
