using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// ICorIntegrationManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class CorIntegrationManager : ICorIntegrationManager
    {
        public Task<CorConfigurationInfo> GetConfigurationData(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupServerShortInfo, object>> GetBackupServersData(Guid sessionId, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartBusinessViewDataPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartViTreeDataPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartRepositoryMultiplierPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ReleaseRestResource(Guid sessionId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IReadOnlyCollection<BusinessViewItem>> GetBusinessViewData(Guid sessionId, int batchSize, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IReadOnlyCollection<VITreeItem>> GetViTreeData(Guid sessionId, int batchSize, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IReadOnlyCollection<RepositoryMultiplierItem>> GetRepositoryMultiplierData(Guid sessionUid, int batchSize, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
