/*
 * Builds a snapshot of a reporter's state from two reporter client calls. The first returns its
 * configuration (database clock, retention policy, index flag) and the second its backup servers,
 * of which only those with status Ready are kept. The fetch is passed to an AsyncRequestJoiner
 * keyed by reporter UID, created once per provider instance.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;

namespace Cyleno.Reporter.CachingService.Collector.Auxiliary;

internal class ReporterStateProvider
{
    private readonly AsyncRequestJoiner<Guid, ReporterState> _requestJoiner;
    private readonly ILogger<ReporterStateProvider> _logger;

    public ReporterStateProvider(ILogger<ReporterStateProvider> logger)
    {
        _logger = logger;
        _requestJoiner = new AsyncRequestJoiner<Guid, ReporterState>();
    }

    /// <summary>
    /// The delegate captures this call's client and cancellation token. The configuration request
    /// finishes before the backup server request starts.
    /// </summary>
    public Task<ReporterState> GetState(Guid reporterUid, IReporterClient client, CancellationToken cancellationToken)
    {
        return _requestJoiner.StartAsync(reporterUid, async () =>
        {
            try
            {
                var reporterConfig = await client.GetReporterConfigurationAsync(cancellationToken);
                var backupServerResults = await client.GetBackupServersAsync(cancellationToken);

                // DatasetRetentionTimes maps dataset UID to retention time. ToDictionary throws if
                // two retentions share a dataset UID, and that error is logged and rethrown like
                // any client failure.
                return new ReporterState
                {
                    ReporterUid = reporterUid,
                    ReporterTime = reporterConfig.DbUtcNow,
                    DefaultRetentionTime = reporterConfig.RetentionPolicy.ReporterRetentionTime,
                    DatasetRetentionTimes = reporterConfig.RetentionPolicy.DatasetRetentions.ToDictionary(
                        k => k.DatasetUid, v => v.RetentionTime),
                    IndexesCreated = reporterConfig.IndexesCreated,
                    BackupServers = backupServerResults.Where(x => x.Status == Common.Models.Abstract.ReporterClient.Models.BackupCollectingStatus.Ready)
                        .Select(Map)
                        .ToList()
                };
            }
            catch (Exception ex)
            {
                // Rethrowing with a bare throw keeps the original stack trace, so callers see the
                // client's exception after it has been logged here.
                _logger.LogError(ex, "Failed to get reporter {Uid} state", reporterUid);
                throw;
            }
        });
    }

    /// <summary>
    /// Only Id and Name are copied; the status served just for filtering.
    /// </summary>
    private static BackupServer Map(Common.Models.Abstract.ReporterClient.Models.BackupServerResult value)
    {
        return new BackupServer
        {
            Id = value.Id,
            Name = value.Name
        };
    }
}
