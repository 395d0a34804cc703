/*
 * Repeats the BackupCopyJobInfo fields and adds a Details list of strings. The class attribute
 * names its schema BackupCopyJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "BackupCopyJobInfo")]
public class BackupCopyJobInfo2
{
    public Guid? BackupCopyJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details carries no sort, filter or find attribute.
    /// </summary>
    public IEnumerable<string> Details { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public DateTime? LastRun { get; set; }
}
