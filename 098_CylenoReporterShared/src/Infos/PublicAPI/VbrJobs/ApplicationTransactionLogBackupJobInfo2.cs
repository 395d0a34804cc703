/*
 * Repeats the ApplicationTransactionLogBackupJobInfo fields and adds Details. The class attribute
 * names its schema ApplicationTransactionLogBackupJobInfo, the class name without the 2 suffix.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "ApplicationTransactionLogBackupJobInfo")]
public class ApplicationTransactionLogBackupJobInfo2
{
    public Guid? ApplicationTransactionLogBackupJobUid { get; set; }
    
    /// <summary>
    /// ParentApplicationJobUid is nullable and carries no sort or filter attribute.
    /// </summary>
    public Guid? ParentApplicationJobUid { get; set; }
    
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

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public ApplicationJobPlatform Platform { get; set; }

    public DateTime? LastRun { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
