/*
 * Holds one CloudDirector backup job row. Server id and status are sortable and filterable under
 * camelCase aliases, and the row also holds the last run and nullable duration and transfer
 * figures.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class CloudDirectorBackupJobInfo
{
    public Guid? CloudDirectorBackupJobUid { get; set; }
    
    /// <summary>
    /// BackupServerId is a non-nullable long and reads 0 if never set.
    /// </summary>
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public DateTime? LastRun { get; set; }

    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
