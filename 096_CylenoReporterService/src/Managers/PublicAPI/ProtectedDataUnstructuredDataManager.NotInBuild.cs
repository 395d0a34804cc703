using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataUnstructuredDataManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
    {
        public Task<IPage<ProtectedFileShareInfo, object>> GetProtectedFileSharesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareBackupInfo, object>> GetAllProtectedFileShareBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareBackupInfo, object>> GetProtectedFileShareBackupsAsync(Guid fileShareUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareBackupRestorePointInfo, object>> GetProtectedFileShareBackupRestorePointsAsync(Guid fileShareUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareInfo2, object>> GetProtectedFileSharesAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareBackupInfo2, object>> GetAllProtectedFileShareBackupsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareBackupInfo2, object>> GetProtectedFileShareBackupsAsync2(Guid fileShareUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedFileShareBackupRestorePointInfo2, object>> GetProtectedFileShareBackupRestorePointsAsync2(Guid fileShareUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedObjectStorageInfo, object>> GetProtectedObjectStoragesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetAllProtectedObjectStorageBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetProtectedObjectStorageBackupsAsync(Guid objectStorageUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedObjectStorageBackupRestorePointInfo, object>> GetProtectedObjectStorageBackupRestorePointsAsync(Guid objectStorageUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
