using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataCloudFileSharesManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataCloudFileSharesManager : IProtectedDataCloudFileSharesManager
    {
        public Task<IPage<ProtectedCloudFileShareInfo, object>> GetAllProtectedCloudFileSharesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudFileShareInfo, object>> GetProtectedCloudFileShareAsync(Guid cloudFileShareUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudFileShareBackupInfo, object>> GetAllCloudFileShareBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudFileShareBackupInfo, object>> GetCloudFileShareBackupsAsync(Guid cloudFileShareUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudFileShareRestorePointInfo, object>> GetCloudFileShareBackupRestorePointsAsync(Guid cloudFileShareUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
