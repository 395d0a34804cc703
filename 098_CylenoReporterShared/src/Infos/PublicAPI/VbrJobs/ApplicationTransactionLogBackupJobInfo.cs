/*
 * Holds one transaction log backup job, linked by ParentApplicationJobUid to its parent
 * application job, with status and platform sortable and filterable.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class ApplicationTransactionLogBackupJobInfo
{
    public Guid? ApplicationTransactionLogBackupJobUid { get; set; }
    
    public Guid? ParentApplicationJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    /// <summary>
    /// Status is the shared BackupJobStatus, while Platform uses ApplicationJobPlatform, so this
    /// class mixes the general and the application enums.
    /// </summary>
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public ApplicationJobPlatform Platform { get; set; }

    public DateTime? LastRun { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
