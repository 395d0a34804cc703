/*
 * Repeats the BackupToTapeJobInfo fields and adds Details. The class attribute names its schema
 * BackupToTapeJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "BackupToTapeJobInfo")]
public class BackupToTapeJobInfo2
{
    public Guid? BackupToTapeJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details has no attribute and stays null until assigned.
    /// </summary>
    public IEnumerable<string> Details { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public DateTime? LastRun { get; set; }

    /// <summary>
    /// Durations are nullable int seconds, so null and zero are different values.
    /// </summary>
    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
