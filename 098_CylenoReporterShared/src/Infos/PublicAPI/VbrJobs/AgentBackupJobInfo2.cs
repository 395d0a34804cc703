/*
 * Repeats every AgentBackupJobInfo field and adds Details, a list of strings. The class attribute
 * names its schema AgentBackupJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "AgentBackupJobInfo")]
public class AgentBackupJobInfo2
{
    public Guid? AgentBackupJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details has no sort or filter attribute and is null until assigned.
    /// </summary>
    public IEnumerable<string> Details { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public AgentBackupJobPlatform Platform { get; set; }

    public DateTime? LastRun { get; set; }

    /// <summary>
    /// Both duration fields are in seconds; an AvgDurationSec of 90 is a minute and a half.
    /// </summary>
    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
