/*
 * Repeats the BackupCopyChildJobInfo fields and adds Details. The class attribute names its schema
 * BackupCopyChildJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "BackupCopyChildJobInfo")]
public class BackupCopyChildJobInfo2
{
    /// <summary>
    /// ChildJobUid and ParentJobUid are non-nullable, unlike the nullable uids of the top-level job
    /// classes.
    /// </summary>
    [Sort(Alias = "childJobUid")]
    public Guid ChildJobUid { get; set; }
    
    public string Name { get; set; }
    
    [Sort(Alias = "parentJobUid")]
    public Guid ParentJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details has no attribute and is null until assigned.
    /// </summary>
    public IEnumerable<string> Details { get; set; }

    public DateTime? LastRun { get; set; }

    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
