/*
 * Repeats the AgentPolicyInfo fields and adds Details. The class attribute names its schema
 * AgentPolicyInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "AgentPolicyInfo")]
public class AgentPolicyInfo2
{
    [Sort(Alias = "agentPolicyUid")]
    public Guid? AgentPolicyUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details has a hidden Filter attribute with no alias, the same marking as in
    /// AgentPolicyChildJobInfo2.
    /// </summary>
    [Filter(Hidden=true)]
    public IEnumerable<string> Details { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public AgentBackupJobPlatform Platform { get; set; }

    /// <summary>
    /// Child job uids are non-nullable Guids.
    /// </summary>
    [Sort(Alias = "childJobUids")]
    public IEnumerable<Guid> ChildJobUids { get; set; }
}
