/*
 * Declares paged, asynchronous reads of Vbr backup infrastructure: servers, proxies, tape servers,
 * enterprise managers, WAN accelerators, the several repository kinds with their tier extents,
 * tiering sessions, applications, backup agents and best practices. Each method returns an IPage
 * with object as the second type argument. Each takes a SortAndFindQuery, which is optional on
 * most methods.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    public interface IVbrManager
    {
        Task<IPage<VbrObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null);
        Task<IPage<BackupServerInfo, object>> GetBackupServersAsync(SortAndFindQuery query = null);
        Task<IPage<BackupProxyInfo, object>> GetBackupProxiesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// This is a second proxy read that returns BackupProxyInfo2, with the 2 placed before
        /// Async in the method name.
        /// </summary>
        Task<IPage<BackupProxyInfo2, object>> GetBackupProxies2Async(SortAndFindQuery query = null);
        Task<IPage<TapeServerInfo, object>> GetBackupTapeServersAsync(SortAndFindQuery query = null);
        Task<IPage<EnterpriseManagerServerInfo, object>> GetBackupEnterpriseManagersAsync(SortAndFindQuery query = null);
        Task<IPage<WanAcceleratorInfo, object>> GetBackupWanAcceleratorsAsync(SortAndFindQuery query = null);

        Task<IPage<BackupRepositoryInfo, object>> GetRegularRepositoriesAsync(SortAndFindQuery query = null);
        Task<IPage<ExternalRepositoryInfo, object>> GetBackupExternalRepositoriesAsync(SortAndFindQuery query = null);
        Task<IPage<ObjectStorageInfo, object>> GetObjectStoragesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// This method and the three tier reads after it give the query no default, so callers must
        /// pass one, null included.
        /// </summary>
        Task<IPage<ScaleoutRepositoryInfo, object>> GetScaleOutRepositoriesAsync(SortAndFindQuery query);
        Task<IPage<PerformanceTierExtentInfo, object>> GetPerformanceTiersAsync(SortAndFindQuery query);
        Task<IPage<ArchiveTierExtentInfo, object>> GetArchiveTiersAsync(SortAndFindQuery query);
        Task<IPage<CapacityTierExtentInfo, object>> GetCapacityTiersAsync(SortAndFindQuery query);
        Task<IPage<TieringSessionInfo, object>> GetAllTieringSessionsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Takes one session's Guid yet still returns a page of TieringSessionInfo, the same type
        /// as the all-sessions read above.
        /// </summary>
        Task<IPage<TieringSessionInfo, object>> GetTieringSessionAsync(Guid sessionUid, SortAndFindQuery query = null);

        /// <summary>
        /// Returns a Task like the other methods, even though its name lacks the Async suffix.
        /// </summary>
        Task<IPage<ApplicationInfo, object>> GetApplications(SortAndFindQuery query = null);
        Task<IPage<BackupAgentInfo, object>> GetBackupAgentsAsync(SortAndFindQuery query = null);
        Task<IPage<BestPracticeInfo, object>> GetAllBestPracticesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Keys best practices by a long backup server id. Every other identifying parameter in
        /// these interfaces is a Guid.
        /// </summary>
        Task<IPage<BestPracticeInfo, object>> GetBestPracticesAsync(long backupServerId, SortAndFindQuery query = null);
    }
}
