/*
 * Specializes the generic report data collection job for BackupObjectChangeTrackingItem records,
 * keeping only items of section 0 that carry an event id.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting;

internal sealed class BackupObjectChangeTrackingCollectionJob :
    ReportDataCollectionJob<BackupObjectChangeTrackingCollectorSettings, BackupObjectChangeTrackingItem>
{
    public BackupObjectChangeTrackingCollectionJob(ReportDataCollectionJobContext jobContext)
        : base(jobContext)
    {
    }

    /// <summary>
    /// Keeps an item only when section_id equals 0 and event_id is non-null. For a null item,
    /// item?.section_id is null, and null == 0 is false, so the item is rejected rather than
    /// treated as section 0.
    /// </summary>
    protected override bool WhereDataSetPredicate(BackupObjectChangeTrackingItem item)
    {
        // That's whats predefined. So be it.
        return item?.section_id == 0 && item?.event_id is not null;
    }

    public override string JobName { get; } = "Backup Objects Change Tracking report data collection";
}
