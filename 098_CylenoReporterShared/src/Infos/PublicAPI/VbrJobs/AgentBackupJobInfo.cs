/*
 * Holds one agent backup job row. BackupServerId, Status and Platform are each both sortable and
 * filterable under camelCase aliases, and the duration and transfer figures are nullable.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class AgentBackupJobInfo
{
    public Guid? AgentBackupJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    [Sort(Alias = "platformId")]
    [Filter(Alias = "platformId")]
    public AgentBackupJobPlatform Platform { get; set; }

    public DateTime? LastRun { get; set; }

    /// <summary>
    /// Durations are whole seconds, so 3600 is one hour; null means no value was set.
    /// </summary>
    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
