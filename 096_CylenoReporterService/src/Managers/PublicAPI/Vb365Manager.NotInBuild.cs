using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IVb365Manager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class Vb365Manager : IVb365Manager
    {
        public Task<IPage<Vb365ObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ServerInfo, object>> GetVb365ServersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365BackupProxyPoolInfo, object>> GetVbm365BackupProxyPoolsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365BackupProxyInfo, object>> GetVb365BackupProxiesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365BackupRepositoryInfo, object>> GetVb365BackupRepositoriesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ObjectStorageRepositoryInfo, object>> GetVb365ObjectStorageRepositoriesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365OrganizationInfo, object>> GetVb365OrganizationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365UserInfo, object>> GetVb365UsersByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365GroupInfo, object>> GetVb365GroupsByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365SiteInfo, object>> GetVb365SitesByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365TeamInfo, object>> GetVb365TeamsByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365UserInfo, object>> GetAllVb365UsersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365GroupInfo, object>> GetAllVb365GroupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365SiteInfo, object>> GetAllVb365SitesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365TeamInfo, object>> GetAllVb365TeamsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
