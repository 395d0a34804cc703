/*
 * Holds one agent policy with its status and platform, both sortable and filterable, and the uids
 * of its child jobs as a sortable collection.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class AgentPolicyInfo
{
    [Sort(Alias = "agentPolicyUid")]
    public Guid? AgentPolicyUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public AgentBackupJobPlatform Platform { get; set; }

    /// <summary>
    /// ChildJobUids holds non-nullable Guid values, unlike the nullable AgentPolicyUid, so no
    /// element can be null, though the collection itself may be.
    /// </summary>
    [Sort(Alias = "childJobUids")]
    public IEnumerable<Guid> ChildJobUids { get; set; }
}
