/*
 * Pulls integration data through a session id. It reads the configuration and a page of backup
 * servers, and starts preparation tasks for business view, VI tree and repository multiplier data,
 * each returning an AsyncTaskStatus. The matching Get methods read prepared items in batches of
 * batchSize for the same session, and ReleaseRestResource frees what the session holds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ICorIntegrationManager
    {
        Task<CorConfigurationInfo> GetConfigurationData(CancellationToken cancellationToken);

        Task<IPage<BackupServerShortInfo, object>> GetBackupServersData(Guid sessionId, SortAndFindQuery query,
            CancellationToken cancellationToken);

        /// <summary>
        /// Needs a user id as well as the session id, and returns the task status rather than any
        /// data.
        /// </summary>
        Task<AsyncTaskStatus> StartBusinessViewDataPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken);

        Task<AsyncTaskStatus> StartViTreeDataPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken);

        Task<AsyncTaskStatus> StartRepositoryMultiplierPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken);

        Task ReleaseRestResource(Guid sessionId, CancellationToken cancellationToken);

        Task<IReadOnlyCollection<BusinessViewItem>> GetBusinessViewData(Guid sessionId, int batchSize,
            CancellationToken cancellationToken);

        Task<IReadOnlyCollection<VITreeItem>> GetViTreeData(Guid sessionId, int batchSize,
            CancellationToken cancellationToken);

        Task<IReadOnlyCollection<RepositoryMultiplierItem>> GetRepositoryMultiplierData(Guid sessionUid, int batchSize, CancellationToken cancellationToken);
    }
}
