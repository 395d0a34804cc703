/*
 * Holds one backup copy job with server id and status, both sortable and filterable, plus name,
 * description and last run time, but no duration or transfer figures.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

public class BackupCopyJobInfo
{
    public Guid? BackupCopyJobUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public BackupJobStatus Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public DateTime? LastRun { get; set; }
}
