using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataComputersManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataComputersManager : IProtectedDataComputersManager
    {
        public Task<IPage<ProtectedComputerInfo, object>> GetProtectedComputersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerBackupInfo, object>> GetAllProtectedComputerBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerBackupInfo, object>> GetProtectedComputerBackupsAsync(Guid computerUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerBackupRestorePointInfo, object>> GetProtectedComputerBackupRestorePointsAsync(Guid computerUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerInfo2, object>> GetProtectedComputersAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerBackupInfo2, object>> GetAllProtectedComputerBackupsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerBackupInfo2, object>> GetProtectedComputerBackupsAsync2(Guid computerUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedComputerBackupRestorePointInfo2, object>> GetProtectedComputerBackupRestorePointsAsync2(Guid computerUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
