using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup;

/// <summary>Represents a class for cleaning up Backup Infrastructure Audit report data.</summary>
internal class BackupInfrastructureAuditCleanupJob : ReportDataCleanupJob<BackupInfrastructureAuditItem>
{
    /// <summary>Initializes a new <see cref="BackupInfrastructureAuditCleanupJob" />.</summary>
    public BackupInfrastructureAuditCleanupJob(ReportDataCleanupJobContext jobContext)
        : base(jobContext)
    { }

    /// <summary>Gets the name of the cleaning up data job.</summary>
    public override string JobName => "Backup Infrastructure Audit report data cleanup";
}
