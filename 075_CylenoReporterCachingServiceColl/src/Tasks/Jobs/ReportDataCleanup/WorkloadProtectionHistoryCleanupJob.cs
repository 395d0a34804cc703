using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup;

/// <summary>Represents a class for cleaning up Workload Protection History report data.</summary>
internal class WorkloadProtectionHistoryCleanupJob : ReportDataCleanupJob<WorkloadProtectionHistoryItem>
{
    /// <summary>Initializes a new <see cref="WorkloadProtectionHistoryCleanupJob" />.</summary>
    public WorkloadProtectionHistoryCleanupJob(ReportDataCleanupJobContext jobContext)
        : base(jobContext)
    { }

    /// <summary>Gets the name of the cleaning up data job.</summary>
    public override string JobName => "Workload Protection History report data cleanup";
}
