/*
 * Specializes the generic report data collection job for BackupBillingItem records under
 * BackupBillingCollectorSettings. Unlike the other collection jobs, it passes every item through
 * its filter. Instead it gates the run on reporter state: collection goes ahead only once the
 * state says indexes are created, and a warning is logged otherwise.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Resources;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting;

internal sealed class BackupBillingCollectionJob :
    ReportDataCollectionJob<BackupBillingCollectorSettings, BackupBillingItem>
{
    public BackupBillingCollectionJob(ReportDataCollectionJobContext jobContext)
        : base(jobContext)
    {
    }

    /// <summary>
    /// Returns true for any input, including a null item, so this job narrows nothing at item
    /// level.
    /// </summary>
    protected override bool WhereDataSetPredicate(BackupBillingItem item)
    {
        // No additional filtering.
        return true;
    }

    public override string JobName { get; } = "Backup Billing report data collection";

    /// <summary>
    /// Precondition check for the run. The result is exactly the IndexesCreated flag of the
    /// supplied reporter state.
    /// </summary>
    protected override async Task<bool> CheckConditions(IJobSessionLog jobSessionLog,
        ReporterState currentReporterState,
        CancellationToken cancellationToken)
    {
        bool indexesCreated = currentReporterState.IndexesCreated;
        // The warning is written only on the negative branch, so a skipped run leaves a trace in
        // the session log while a ready run logs nothing here.
        if (!indexesCreated)
        {
            // Awaited before returning, so the warning is written, or its failure surfaces, before
            // the caller sees false.
            await jobSessionLog.LogWarningAsync(
                CommonResources.BackupBillingCollectionJob_IndexesAreNotReady,
                cancellationToken);
        }
        
        return indexesCreated;
    }
}
