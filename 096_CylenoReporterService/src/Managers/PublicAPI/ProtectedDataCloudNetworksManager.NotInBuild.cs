using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudNetworks;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataCloudNetworksManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataCloudNetworksManager : IProtectedDataCloudNetworksManager
    {
        public Task<IPage<ProtectedCloudNetworkInfo, object>> GetAllProtectedCloudNetworksAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudNetworkInfo, object>> GetProtectedCloudNetworkAsync(Guid cloudNetworkUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudNetworkBackupInfo, object>> GetAllCloudNetworkBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudNetworkBackupInfo, object>> GetCloudNetworkBackupsAsync(Guid cloudNetworkUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudNetworkRestorePointInfo, object>> GetCloudNetworkBackupRestorePointsAsync(Guid cloudNetworkUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
