using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IVbrManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class VbrManager : IVbrManager
    {
        public Task<IPage<VbrObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupServerInfo, object>> GetBackupServersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupProxyInfo, object>> GetBackupProxiesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupProxyInfo2, object>> GetBackupProxies2Async(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TapeServerInfo, object>> GetBackupTapeServersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<EnterpriseManagerServerInfo, object>> GetBackupEnterpriseManagersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<WanAcceleratorInfo, object>> GetBackupWanAcceleratorsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupRepositoryInfo, object>> GetRegularRepositoriesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ExternalRepositoryInfo, object>> GetBackupExternalRepositoriesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ObjectStorageInfo, object>> GetObjectStoragesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ScaleoutRepositoryInfo, object>> GetScaleOutRepositoriesAsync(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<PerformanceTierExtentInfo, object>> GetPerformanceTiersAsync(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ArchiveTierExtentInfo, object>> GetArchiveTiersAsync(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CapacityTierExtentInfo, object>> GetCapacityTiersAsync(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TieringSessionInfo, object>> GetAllTieringSessionsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TieringSessionInfo, object>> GetTieringSessionAsync(Guid sessionUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationInfo, object>> GetApplications(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupAgentInfo, object>> GetBackupAgentsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BestPracticeInfo, object>> GetAllBestPracticesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BestPracticeInfo, object>> GetBestPracticesAsync(long backupServerId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
