using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataApplicationsManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataApplicationsManager : IProtectedDataApplicationsManager
    {
        public Task<IPage<ProtectedApplicationInfo, object>> GetAllApplicationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedDatabaseBackupInfo, object>> GetAllDatabaseBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedDatabaseBackupInfo, object>> GetDatabaseBackupsByApplicationAsync(Guid applicationUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedApplicationInfo2, object>> GetAllApplicationsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedDatabaseBackupInfo2, object>> GetAllDatabaseBackupsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedDatabaseBackupInfo2, object>> GetDatabaseBackupsByApplicationAsync2(Guid applicationUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
