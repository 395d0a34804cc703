using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataCloudDatabasesManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataCloudDatabasesManager : IProtectedDataCloudDatabasesManager
    {
        public Task<IPage<ProtectedCloudDatabaseInfo, object>> GetAllProtectedCloudDatabasesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudDatabaseInfo, object>> GetProtectedCloudDatabaseAsync(Guid cloudDatabaseUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudDatabaseBackupInfo, object>> GetAllCloudDatabaseBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudDatabaseBackupInfo, object>> GetCloudDatabaseBackupsAsync(Guid cloudDatabaseUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudDatabaseRestorePointInfo, object>> GetCloudDatabaseBackupRestorePointsAsync(Guid cloudDatabaseUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
