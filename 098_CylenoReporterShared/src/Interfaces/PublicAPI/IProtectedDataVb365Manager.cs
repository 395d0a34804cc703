using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    /// <summary>
    /// Contract for paged reads of Microsoft 365 users, groups, sites and teams, and their restore
    /// points. Each kind appears twice. The deprecated set uses the Vb365 prefix and returns the
    /// original info types. The V2 set uses the Vbm365 prefix with a 2 suffix and returns the
    /// *Info2 types. The two sets differ in both prefix and suffix, so a search for one spelling
    /// misses the other set. Single-item lookups take an organization Uid and an item Uid and
    /// return the item itself rather than a page. List calls take an optional query that defaults
    /// to null.
    /// </summary>
    public interface IProtectedDataVb365Manager
    {
        #region deprecated

        #region VBM365

        /// <summary>
        /// Gets all organization users.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization users.</returns>
        Task<IPage<Vb365ProtectedUserInfo, object>> GetAllVb365ProtectedUsersAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all organization users restore points.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization users restore points.</returns>
        Task<IPage<Vb365ProtectedUserRestorePointInfo, object>> GetAllVb365ProtectedUserRestorePointsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets organization user.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="userUid">User Uid in VBM.</param>
        /// <returns>Task with organization user.</returns>
        Task<Vb365ProtectedUserInfo> GetVb365ProtectedUserByOrganizationAsync(Guid organizationUid, Guid userUid);

        /// <summary>
        /// Gets restore points for organization user.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="userUid">User Uid in VBM.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of restore points for organization user.</returns>
        Task<IPage<Vb365ProtectedUserRestorePointInfo, object>> GetVb365ProtectedUserByOrganizatonRestorePointsAsync(Guid organizationUid, Guid userUid, SortAndFindQuery query = null);

        #endregion
        #endregion


        #region VBM365 V2

        /// <summary>
        /// Paged V2 list of users across organizations. The query is optional and defaults to null.
        /// </summary>
        Task<IPage<Vb365ProtectedUserInfo2, object>> GetAllVbm365ProtectedUsersAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Paged V2 list of user restore points across all users. Same optional query rule as the
        /// user list.
        /// </summary>
        Task<IPage<Vb365ProtectedUserRestorePointInfo2, object>> GetAllVbm365ProtectedUserRestorePointsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Looks up one user by the pair of organization Uid and user Uid, both required. It
        /// returns the item, not a page, and takes no query.
        /// </summary>
        Task<Vb365ProtectedUserInfo2> GetVbm365ProtectedUserByOrganizationAsync2(Guid organizationUid, Guid userUid);
        /// <summary>
        /// Restore points of one user within one organization. The spelling Organizaton matches the
        /// deprecated counterpart and is part of the contract, so implementers must use it exactly.
        /// </summary>
        Task<IPage<Vb365ProtectedUserRestorePointInfo2, object>> GetVbm365ProtectedUserByOrganizatonRestorePointsAsync2(Guid organizationUid, Guid userUid, SortAndFindQuery query = null);

        #endregion

        #region Deprecated

        #region VBM365 Groups

        /// <summary>
        /// Gets all organization groups.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization groups.</returns>
        Task<IPage<Vb365ProtectedGroupInfo, object>> GetAllVb365ProtectedGroupsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all organization groups restore points.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization groups restore points.</returns>
        Task<IPage<Vb365ProtectedGroupRestorePointInfo, object>> GetAllVb365ProtectedGroupRestorePointsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets organization group.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="groupUid">Group Uid in VBM.</param>
        /// <returns>Task with organization group.</returns>
        Task<Vb365ProtectedGroupInfo> GetVb365ProtectedGroupByOrganizationAsync(Guid organizationUid, Guid groupUid);

        /// <summary>
        /// Gets restore points for organization group.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="groupUid">Group Uid in VBM.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of restore points for organization group.</returns>
        Task<IPage<Vb365ProtectedGroupRestorePointInfo, object>> GetVb365ProtectedGroupByOrganizationRestorePointsAsync(Guid organizationUid, Guid groupUid, SortAndFindQuery query = null);

        #endregion
        #endregion


        #region VBM365 Groups V2

        /// <summary>
        /// Paged V2 list of groups. It mirrors the user V2 members, with Info2 types in place of
        /// the deprecated group types.
        /// </summary>
        Task<IPage<Vb365ProtectedGroupInfo2, object>> GetAllVbm365ProtectedGroupsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Paged V2 list of group restore points across all groups. The query is optional.
        /// </summary>
        Task<IPage<Vb365ProtectedGroupRestorePointInfo2, object>> GetAllVbm365ProtectedGroupRestorePointsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Looks up one group by organization Uid and group Uid, and returns the item rather than a
        /// page.
        /// </summary>
        Task<Vb365ProtectedGroupInfo2> GetVbm365ProtectedGroupByOrganizationAsync2(Guid organizationUid, Guid groupUid);
        /// <summary>
        /// Restore points of one group within one organization. It is spelled Organization here,
        /// unlike the user counterpart.
        /// </summary>
        Task<IPage<Vb365ProtectedGroupRestorePointInfo2, object>> GetVbm365ProtectedGroupByOrganizationRestorePointsAsync2(Guid organizationUid, Guid groupUid, SortAndFindQuery query = null);

        #endregion

        #region Deprecated

        #region VBM365 Sites

        /// <summary>
        /// Gets all organization sites.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization sites.</returns>
        Task<IPage<Vb365ProtectedSiteInfo, object>> GetAllVb365ProtectedSitesAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all organization sites restore points.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization sites restore points.</returns>
        Task<IPage<Vb365ProtectedSiteRestorePointInfo, object>> GetAllVb365ProtectedSiteRestorePointsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets organization site.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="siteUid">Site Uid in VBM.</param>
        /// <returns>Task with organization site.</returns>
        Task<Vb365ProtectedSiteInfo> GetVb365ProtectedSiteByOrganizationAsync(Guid organizationUid, Guid siteUid);

        /// <summary>
        /// Gets restore points for organization site.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="siteUid">Site Uid in VBM.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of restore points for organization site.</returns>
        Task<IPage<Vb365ProtectedSiteRestorePointInfo, object>> GetVb365ProtectedSiteByOrganizationRestorePointsAsync(Guid organizationUid, Guid siteUid, SortAndFindQuery query = null);

        #endregion
        #endregion


        #region VBM365 Sites V2

        /// <summary>
        /// Paged V2 list of sites, following the same pattern as users and groups.
        /// </summary>
        Task<IPage<Vb365ProtectedSiteInfo2, object>> GetAllVbm365ProtectedSitesAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Paged V2 list of site restore points across all sites. The query is optional.
        /// </summary>
        Task<IPage<Vb365ProtectedSiteRestorePointInfo2, object>> GetAllVbm365ProtectedSiteRestorePointsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Looks up one site by organization Uid and site Uid, and returns the item rather than a
        /// page.
        /// </summary>
        Task<Vb365ProtectedSiteInfo2> GetVbm365ProtectedSiteByOrganizationAsync2(Guid organizationUid, Guid siteUid);
        /// <summary>
        /// Restore points of one site within one organization, paged and filtered by the optional
        /// query.
        /// </summary>
        Task<IPage<Vb365ProtectedSiteRestorePointInfo2, object>> GetVbm365ProtectedSiteByOrganizationRestorePointsAsync2(Guid organizationUid, Guid siteUid, SortAndFindQuery query = null);

        #endregion

        #region Deprecated

        #region VBM365 Teams

        /// <summary>
        /// Gets all organization teams.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization teams.</returns>
        Task<IPage<Vb365ProtectedTeamInfo, object>> GetAllVb365ProtectedTeamsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all organization teams restore points.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of organization teams restore points.</returns>
        Task<IPage<Vb365ProtectedTeamRestorePointInfo, object>> GetAllVb365ProtectedTeamRestorePointsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets organization team.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="teamUid">Team Uid in VBM.</param>
        /// <returns>Task with organization team.</returns>
        Task<Vb365ProtectedTeamInfo> GetVb365ProtectedTeamByOrganizationAsync(Guid organizationUid, Guid teamUid);

        /// <summary>
        /// Gets restore points for organization team.
        /// </summary>
        /// <param name="organizationUid">Organization Uid in VBM.</param>
        /// <param name="teamUid">Team Uid in VBM.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of restore points for organization team.</returns>
        Task<IPage<Vb365ProtectedTeamRestorePointInfo, object>> GetVb365ProtectedTeamByOrganizationRestorePointsAsync(Guid organizationUid, Guid teamUid, SortAndFindQuery query = null);

        #endregion
        #endregion


        #region VBM365 Teams V2

        /// <summary>
        /// Paged V2 list of teams, following the same pattern as the other Microsoft 365 kinds.
        /// </summary>
        Task<IPage<Vb365ProtectedTeamInfo2, object>> GetAllVbm365ProtectedTeamsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Paged V2 list of team restore points across all teams. The query is optional.
        /// </summary>
        Task<IPage<Vb365ProtectedTeamRestorePointInfo2, object>> GetAllVbm365ProtectedTeamRestorePointsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Looks up one team by organization Uid and team Uid, and returns the item rather than a
        /// page.
        /// </summary>
        Task<Vb365ProtectedTeamInfo2> GetVbm365ProtectedTeamByOrganizationAsync2(Guid organizationUid, Guid teamUid);
        /// <summary>
        /// Restore points of one team within one organization, paged and filtered by the optional
        /// query.
        /// </summary>
        Task<IPage<Vb365ProtectedTeamRestorePointInfo2, object>> GetVbm365ProtectedTeamByOrganizationRestorePointsAsync2(Guid organizationUid, Guid teamUid, SortAndFindQuery query = null);

        #endregion
    }
}
