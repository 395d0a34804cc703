/*
 * Specializes the generic report data collection job for BackupInfrastructureAuditItem records,
 * keeping only items of one section that carry an event id.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting;

internal sealed class BackupInfrastructureAuditCollectionJob :
    ReportDataCollectionJob<BackupInfrastructureAuditCollectorSettings, BackupInfrastructureAuditItem>
{
    public BackupInfrastructureAuditCollectionJob(ReportDataCollectionJobContext jobContext)
        : base(jobContext)
    {
    }

    /// <summary>
    /// Keeps an item only when section_id equals 1 and event_id is non-null. A null item yields a
    /// null section_id, and null == 1 is false, so it is dropped. An item with section_id 1 and a
    /// null event_id is also dropped.
    /// </summary>
    protected override bool WhereDataSetPredicate(BackupInfrastructureAuditItem item)
    {
        // That's whats predefined. So be it.
        return item?.section_id == 1 && item?.event_id is not null;
    }

    public override string JobName { get; } = "Backup Infrastructure Audit report data collection";
}
