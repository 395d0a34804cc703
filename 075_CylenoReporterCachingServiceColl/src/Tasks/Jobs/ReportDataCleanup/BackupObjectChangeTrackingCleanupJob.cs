using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup;

/// <summary>Represents a class for cleaning up Backup Objects Change Tracking report data.</summary>
internal class BackupObjectChangeTrackingCleanupJob : ReportDataCleanupJob<BackupObjectChangeTrackingItem>
{
    /// <summary>Initializes a new <see cref="BackupObjectChangeTrackingCleanupJob" />.</summary>
    public BackupObjectChangeTrackingCleanupJob(ReportDataCleanupJobContext jobContext) 
        : base(jobContext)
    { }

    /// <summary>Gets the name of the cleaning up data job.</summary>
    public override string JobName => "Backup Objects Change Tracking report data cleanup";
}
