using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup;

/// <summary>Represents a class for cleaning up Job History report data.</summary>
internal class JobHistoryCleanupJob : ReportDataCleanupJob<JobHistoryItem>
{
    /// <summary>Initializes a new <see cref="JobHistoryCleanupJob" />.</summary>
    public JobHistoryCleanupJob(ReportDataCleanupJobContext jobContext)
        : base(jobContext)
    { }

    /// <summary>Gets the name of the cleaning up data job.</summary>
    public override string JobName => "Job History report data cleanup";
}
