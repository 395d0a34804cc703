using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.Cor.AuditLog;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// The reporter's side of the caching service (over IChamberOfReportsClient): cached templates,
    /// retention, the cache database and its task log.
    /// </summary>
    public interface IChamberOfReportsService
    {
        /// <summary>
        /// Takes no cancellation token, unlike the other members.
        /// </summary>
        Task<IEnumerable<CachedDatasetInfo>> GetCachedTemplatesAsync();

        Task<CachingServiceRetentionPolicyInfo> GetCachingServiceRetentionPolicyAsync(CancellationToken cancellationToken);

        Task SetCachingServiceRetentionPolicyAsync(CachingServiceRetentionPolicyRequest request, CancellationToken cancellationToken);

        Task<DatabaseConnectionInfo> GetDatabaseConnectionInfoAsync(CancellationToken cancellationToken);

        Task SetDatabaseConnectionAsync(DatabaseSetConnectionRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Tests the connection described by the given info, of the same type
        /// GetDatabaseConnectionInfoAsync returns.
        /// </summary>
        Task<DatabaseConnectionTestResult> TestDatabaseConnectionAsync(DatabaseConnectionInfo request, CancellationToken cancellationToken);

        Task CleanupCachingServiceData(CancellationToken cancellationToken);

        Task<CacheDatabaseStateInfo> GetDatabaseStateAsync(CancellationToken cancellationToken);

        Task<IPage<CacheTaskSessionInfo>> GetTaskSessionsAsync(SortAndFindQueryModel queryModel, CancellationToken cancellationToken);

        /// <summary>
        /// Jobs are listed per task session, from the ids GetTaskSessionsAsync pages return.
        /// </summary>
        Task<IPage<CacheJobInfo>> GetJobsAsync(Guid taskSessionId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken);

        /// <summary>
        /// Events are listed per job within a session, so both ids are needed.
        /// </summary>
        Task<IPage<CacheJobEventInfo>> GetJobEventsAsync(Guid taskSessionId, Guid jobId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken);
    }
}
