using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataVb365Manager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataVb365Manager : IProtectedDataVb365Manager
    {
        public Task<IPage<Vb365ProtectedUserInfo, object>> GetAllVb365ProtectedUsersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedUserRestorePointInfo, object>> GetAllVb365ProtectedUserRestorePointsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedUserInfo> GetVb365ProtectedUserByOrganizationAsync(Guid organizationUid, Guid userUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedUserRestorePointInfo, object>> GetVb365ProtectedUserByOrganizatonRestorePointsAsync(Guid organizationUid, Guid userUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedUserInfo2, object>> GetAllVbm365ProtectedUsersAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedUserRestorePointInfo2, object>> GetAllVbm365ProtectedUserRestorePointsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedUserInfo2> GetVbm365ProtectedUserByOrganizationAsync2(Guid organizationUid, Guid userUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedUserRestorePointInfo2, object>> GetVbm365ProtectedUserByOrganizatonRestorePointsAsync2(Guid organizationUid, Guid userUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedGroupInfo, object>> GetAllVb365ProtectedGroupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedGroupRestorePointInfo, object>> GetAllVb365ProtectedGroupRestorePointsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedGroupInfo> GetVb365ProtectedGroupByOrganizationAsync(Guid organizationUid, Guid groupUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedGroupRestorePointInfo, object>> GetVb365ProtectedGroupByOrganizationRestorePointsAsync(Guid organizationUid, Guid groupUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedGroupInfo2, object>> GetAllVbm365ProtectedGroupsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedGroupRestorePointInfo2, object>> GetAllVbm365ProtectedGroupRestorePointsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedGroupInfo2> GetVbm365ProtectedGroupByOrganizationAsync2(Guid organizationUid, Guid groupUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedGroupRestorePointInfo2, object>> GetVbm365ProtectedGroupByOrganizationRestorePointsAsync2(Guid organizationUid, Guid groupUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedSiteInfo, object>> GetAllVb365ProtectedSitesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedSiteRestorePointInfo, object>> GetAllVb365ProtectedSiteRestorePointsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedSiteInfo> GetVb365ProtectedSiteByOrganizationAsync(Guid organizationUid, Guid siteUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedSiteRestorePointInfo, object>> GetVb365ProtectedSiteByOrganizationRestorePointsAsync(Guid organizationUid, Guid siteUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedSiteInfo2, object>> GetAllVbm365ProtectedSitesAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedSiteRestorePointInfo2, object>> GetAllVbm365ProtectedSiteRestorePointsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedSiteInfo2> GetVbm365ProtectedSiteByOrganizationAsync2(Guid organizationUid, Guid siteUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedSiteRestorePointInfo2, object>> GetVbm365ProtectedSiteByOrganizationRestorePointsAsync2(Guid organizationUid, Guid siteUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedTeamInfo, object>> GetAllVb365ProtectedTeamsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedTeamRestorePointInfo, object>> GetAllVb365ProtectedTeamRestorePointsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedTeamInfo> GetVb365ProtectedTeamByOrganizationAsync(Guid organizationUid, Guid teamUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedTeamRestorePointInfo, object>> GetVb365ProtectedTeamByOrganizationRestorePointsAsync(Guid organizationUid, Guid teamUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedTeamInfo2, object>> GetAllVbm365ProtectedTeamsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedTeamRestorePointInfo2, object>> GetAllVbm365ProtectedTeamRestorePointsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<Vb365ProtectedTeamInfo2> GetVbm365ProtectedTeamByOrganizationAsync2(Guid organizationUid, Guid teamUid) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365ProtectedTeamRestorePointInfo2, object>> GetVbm365ProtectedTeamByOrganizationRestorePointsAsync2(Guid organizationUid, Guid teamUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
