namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;

/// <summary>
///     A reporting server's state as read for one collection: its clock, retention times, whether its
///     indexes exist, and the backup servers that are ready for collecting.
/// </summary>
public class ReporterState
{
    public Guid ReporterUid { get; set; }

    public DateTime ReporterTime { get; set; }

    public DateTime DefaultRetentionTime { get; set; }

    public Dictionary<Guid, DateTime> DatasetRetentionTimes { get; set; } = new();

    public bool IndexesCreated { get; set; }

    public List<BackupServer> BackupServers { get; set; } = new();
}
