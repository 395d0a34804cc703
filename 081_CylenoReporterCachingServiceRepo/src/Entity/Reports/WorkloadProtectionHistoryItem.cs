/*
 * Stores WorkloadProtectionHistory rows in workload_protection_history, adding the owning
 * reporter's id, a timestamp and a nullable delete time.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.CylenoBackupOverview;

namespace Cyleno.Reporter.CachingService.Repository.Entity.Reports;

[Table(name: "workload_protection_history")]
internal class WorkloadProtectionHistoryItem: WorkloadProtectionHistory, IReporterEntity, IDeletableEntity
{
    [Column(name: "reporter_uid")]
    public Guid ReporterUid
    {
        get;
        set;
    }

    [Column(name: "timestamp")]
    public DateTime Timestamp { get; set; }

    [Column(name: "delete_time")]
    public DateTime? DeleteTime { get; set; }
}
