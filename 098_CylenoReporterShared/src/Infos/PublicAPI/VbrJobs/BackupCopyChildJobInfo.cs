/*
 * Holds one child job of a backup copy job, tied to its parent by ParentJobUid. The child and
 * parent uids, the server id and the status are all sortable.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class BackupCopyChildJobInfo
{
    /// <summary>
    /// Both uids are non-nullable Guid here, so an unset value is Guid.Empty rather than null.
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

    public DateTime? LastRun { get; set; }

    public int? LastRunDurationSec { get; set; }

    public int? AvgDurationSec { get; set; }

    public long? LastTransferredDataBytes { get; set; }
}
