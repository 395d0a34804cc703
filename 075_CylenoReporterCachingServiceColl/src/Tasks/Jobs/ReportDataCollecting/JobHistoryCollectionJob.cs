/*
 * Specializes the generic report data collection job for JobHistoryItem records, keeping items
 * from a fixed set of sections that carry a job session uid.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting;

internal sealed class JobHistoryCollectionJob :
    ReportDataCollectionJob<JobHistoryCollectorSettings, JobHistoryItem>
{
    public JobHistoryCollectionJob(ReportDataCollectionJobContext jobContext)
        : base(jobContext)
    {
    }

    /// <summary>
    /// Keeps an item when section_id is one of 1, 2, 7 or 8 and job_session_uid is non-null. For
    /// example, section 7 with a uid passes, while section 3 fails. A null item gives a null
    /// section_id, which is not in the array, so it fails.
    /// </summary>
    protected override bool WhereDataSetPredicate(JobHistoryItem item)
    {
        // That's whats predefined. So be it.
        return new int?[] {1, 2, 7, 8}.Contains(item?.section_id) && item?.job_session_uid is not null;
    }

    public override string JobName { get; } = "Job History report data collection";
}
