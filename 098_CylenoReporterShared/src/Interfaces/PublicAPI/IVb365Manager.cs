/*
 * Exposes paged, asynchronous reads of Vb365 data: object relations, servers, proxy pools,
 * proxies, backup and object storage repositories, organizations, and the users, groups, sites and
 * teams within them. Every method returns an IPage whose second type argument is object. Every
 * method also takes a SortAndFindQuery that defaults to null, so callers may leave it out.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    public interface IVb365Manager
    {
        Task<IPage<Vb365ObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365ServerInfo, object>> GetVb365ServersAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365BackupProxyPoolInfo, object>> GetVbm365BackupProxyPoolsAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365BackupProxyInfo, object>> GetVb365BackupProxiesAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365BackupRepositoryInfo, object>> GetVb365BackupRepositoriesAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365ObjectStorageRepositoryInfo, object>> GetVb365ObjectStorageRepositoriesAsync(SortAndFindQuery query = null);

        Task<IPage<Vb365OrganizationInfo, object>> GetVb365OrganizationsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// These four take the organization's Guid as a required first argument. The GetAll methods
        /// below return the same info types but take only the optional query.
        /// </summary>
        Task<IPage<Vb365UserInfo, object>> GetVb365UsersByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null);
        Task<IPage<Vb365GroupInfo, object>> GetVb365GroupsByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null);
        Task<IPage<Vb365SiteInfo, object>> GetVb365SitesByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null);
        Task<IPage<Vb365TeamInfo, object>> GetVb365TeamsByOrganizationAsync(Guid organizationUid, SortAndFindQuery query = null);

        /// <summary>
        /// Each GetAll method pairs with one per-organization method above, matching it by info
        /// type.
        /// </summary>
        Task<IPage<Vb365UserInfo, object>> GetAllVb365UsersAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365GroupInfo, object>> GetAllVb365GroupsAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365SiteInfo, object>> GetAllVb365SitesAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365TeamInfo, object>> GetAllVb365TeamsAsync(SortAndFindQuery query = null);
    }
}
