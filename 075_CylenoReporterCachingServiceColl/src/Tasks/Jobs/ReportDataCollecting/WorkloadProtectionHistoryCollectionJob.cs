/*
 * Specializes the generic report data collection job for WorkloadProtectionHistoryItem records,
 * keeping only items of section 0 that carry a session task uid.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting;

internal sealed class WorkloadProtectionHistoryCollectionJob :
    ReportDataCollectionJob<WorkloadProtectionHistoryCollectorSettings, WorkloadProtectionHistoryItem>
{
    public WorkloadProtectionHistoryCollectionJob(ReportDataCollectionJobContext jobContext)
        : base(jobContext)
    {
    }

    /// <summary>
    /// Keeps an item only when section_id equals 0 and session_task_uid is non-null. A null item
    /// compares null with 0, which is false, so it is dropped.
    /// </summary>
    protected override bool WhereDataSetPredicate(WorkloadProtectionHistoryItem item)
    {
        // That's whats predefined. So be it.
        return item?.section_id == 0 && item?.session_task_uid is not null;
    }

    public override string JobName { get; } = "Workload Protection History report data collection";
}
