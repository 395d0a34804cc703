/*
 * Stores BackupJobHistoricalInformation rows in job_history, adding the owning reporter's id, a
 * timestamp and a nullable delete time.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring;

namespace Cyleno.Reporter.CachingService.Repository.Entity.Reports;

[Table(name: "job_history")]
internal class JobHistoryItem: BackupJobHistoricalInformation, IReporterEntity, IDeletableEntity
{
    [Column(name: "reporter_uid")]
    public Guid ReporterUid
    {
        get;
        set;
    }

    [Column(name:"timestamp")]
    public DateTime Timestamp { get; set; }

    [Column(name: "delete_time")]
    public DateTime? DeleteTime { get; set; }
}
