/*
 * Repeats the ApplicationBackupJobInfo fields and adds Details. The class attribute names its
 * schema ApplicationBackupJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "ApplicationBackupJobInfo")]
public class ApplicationBackupJobInfo2
{
    public Guid? ApplicationBackupJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public ApplicationBackupJobStatus Status { get; set; }
    
    /// <summary>
    /// Details has no attribute here, so it is not marked for sorting, filtering or finding.
    /// </summary>
    public IEnumerable<string> Details { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public ApplicationJobPlatform Platform { get; set; }

    public DateTime? LastRun { get; set; }

    /// <summary>
    /// LastTransferredDataBytes is a nullable byte count; this class has no duration fields.
    /// </summary>
    public long? LastTransferredDataBytes { get; set; }
}
