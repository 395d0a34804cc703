/*
 * Holds one application backup job row. Status and platform are typed by application-specific
 * enums, and each is sortable and filterable under camelCase aliases.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class ApplicationBackupJobInfo
{
    public Guid? ApplicationBackupJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    /// <summary>
    /// Status uses ApplicationBackupJobStatus, not the BackupJobStatus that most job classes here
    /// use.
    /// </summary>
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public ApplicationBackupJobStatus Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public ApplicationJobPlatform Platform { get; set; }

    public DateTime? LastRun { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
