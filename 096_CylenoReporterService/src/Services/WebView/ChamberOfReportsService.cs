using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.Cor.AuditLog;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Tasks.Jobs;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// The caching service as the reporter's administrators see it: its cached data sets, its database and its
    /// event log (asked of the service), and the retention of its data, kept in the reporter's caching service
    /// settings, which the data administration job applies.
    /// </summary>
    public class ChamberOfReportsService : IChamberOfReportsService
    {
        private readonly IChamberOfReportsClientFactory _clients;

        public ChamberOfReportsService(IChamberOfReportsClientFactory clients)
        {
            _clients = clients;
        }

        /// <summary>
        /// Each call asks the factory for the client. Every member but GetCachedTemplatesAsync
        /// passes the caller's token both to getting the client and to the call itself.
        /// </summary>
        private Task<IChamberOfReportsClient> Client(CancellationToken cancellationToken) => _clients.GetOrCreateClientAsync(cancellationToken);

        /// <summary>
        /// Takes no token and uses CancellationToken.None throughout, so listing the data sets
        /// cannot be canceled.
        /// </summary>
        public async Task<IEnumerable<CachedDatasetInfo>> GetCachedTemplatesAsync()
            => (await (await Client(CancellationToken.None)).GetDataSetsAsync(CancellationToken.None)).Select(d => new CachedDatasetInfo
            {
                Id = d.Id,
                StartTime = d.StartTime,
                EndTime = d.EndTime,
                CollectingState = d.CollectingState switch
                {
                    CollectingStateDto.NotCollected => DatasetCollectingState.NotCollected,
                    CollectingStateDto.Collecting => DatasetCollectingState.Collecting,
                    CollectingStateDto.Collected => DatasetCollectingState.Collected,
                    CollectingStateDto.Failed => DatasetCollectingState.Failed,
                    _ => DatasetCollectingState.Unknown
                }
            }).ToList();

        public async Task<CachingServiceRetentionPolicyInfo> GetCachingServiceRetentionPolicyAsync(CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // With no settings stored, the policy reads as a period of 0 months and no
            // per-data-set periods.
            var settings = await context.CommonSettings.JsonTryGet<ExtReporterCacheServiceSettings>(DatabaseSettingsKeys.ReporterCachingServiceSettings, cancellationToken);
            return new CachingServiceRetentionPolicyInfo
            {
                RetentionPeriodMonths = settings?.RetentionPeriodMonths ?? 0,
                CachingServiceRetentionPeriods = (settings?.RetentionPolicies ?? []).Select(p => new CachingServiceRetentionPolicyItem
                {
                    DatasetUid = p.DatasetUid, RetentionPeriodMonths = p.RetentionPeriodMonths
                }).ToList()
            };
        }

        /// <summary>Keeps the periods given; a period not given stays as it was.</summary>
        public async Task SetCachingServiceRetentionPolicyAsync(CachingServiceRetentionPolicyRequest request, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            await context.CommonSettings.JsonAddOrUpdate<ExtReporterCacheServiceSettings>(settings =>
            {
                // The settings may come in null; a fresh object then takes only what this request
                // gives.
                settings ??= new ExtReporterCacheServiceSettings();
                // A null period keeps the stored one. A given period replaces it, 0 included.
                if (request.RetentionPeriodMonths is { } months)
                    settings.RetentionPeriodMonths = months;
                // A given list replaces every per-data-set period, and an empty list clears them.
                // A null list keeps them.
                if (request.RetentionPolicy != null)
                    settings.RetentionPolicies = request.RetentionPolicy.Select(p => new CachingServiceRetentionPolicy(p.DatasetUid, p.RetentionPeriodMonths)).ToList();
                return settings;
            }, DatabaseSettingsKeys.ReporterCachingServiceSettings, cancellationToken);
        }

        public async Task<DatabaseConnectionInfo> GetDatabaseConnectionInfoAsync(CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).GetDatabaseConnectionInfoAsync(cancellationToken);

        public async Task SetDatabaseConnectionAsync(DatabaseSetConnectionRequest request, CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).SetDatabaseConnectionAsync(request, cancellationToken);

        public async Task<DatabaseConnectionTestResult> TestDatabaseConnectionAsync(DatabaseConnectionInfo request, CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).TestDatabaseConnectionAsync(request, cancellationToken);

        public async Task CleanupCachingServiceData(CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).CleanupCachingServiceData(cancellationToken);

        public async Task<CacheDatabaseStateInfo> GetDatabaseStateAsync(CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).GetDatabaseStateAsync(cancellationToken);

        public async Task<IPage<CacheTaskSessionInfo>> GetTaskSessionsAsync(SortAndFindQueryModel queryModel, CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).GetTaskSessionsAsync(queryModel, cancellationToken);

        public async Task<IPage<CacheJobInfo>> GetJobsAsync(Guid taskSessionId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).GetJobsAsync(taskSessionId, queryModel, cancellationToken);

        /// <summary>
        /// The job's events are read through GetJobSessionEventsAsync.
        /// </summary>
        public async Task<IPage<CacheJobEventInfo>> GetJobEventsAsync(Guid taskSessionId, Guid jobId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken)
            => await (await Client(cancellationToken)).GetJobSessionEventsAsync(taskSessionId, jobId, queryModel, cancellationToken);
    }
}
