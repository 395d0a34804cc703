using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.Cor.AuditLog;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IChamberOfReportsService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ChamberOfReportsService : IChamberOfReportsService
    {
        public Task<IEnumerable<CachedDatasetInfo>> GetCachedTemplatesAsync() => throw new NotSupportedException("not part of this build");
        public Task<CachingServiceRetentionPolicyInfo> GetCachingServiceRetentionPolicyAsync(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetCachingServiceRetentionPolicyAsync(CachingServiceRetentionPolicyRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<DatabaseConnectionInfo> GetDatabaseConnectionInfoAsync(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetDatabaseConnectionAsync(DatabaseSetConnectionRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<DatabaseConnectionTestResult> TestDatabaseConnectionAsync(DatabaseConnectionInfo request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task CleanupCachingServiceData(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<CacheDatabaseStateInfo> GetDatabaseStateAsync(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CacheTaskSessionInfo>> GetTaskSessionsAsync(SortAndFindQueryModel queryModel, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CacheJobInfo>> GetJobsAsync(Guid taskSessionId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CacheJobEventInfo>> GetJobEventsAsync(Guid taskSessionId, Guid jobId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
