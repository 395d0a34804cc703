/*
 * Serves Vb365 protected-data queries for the public API as part of a partial manager class,
 * opening a new ReporterDbContext in each public method. The team restore point query first runs
 * existence checks that throw ObjectNotFoundException, then filters rows, projects them to info
 * records and passes the caller's query to ToPageWithSelectAsync for paging. Every lookup, check
 * and listing keeps only rows whose server licence behaviour is in
 * VbmLicenseBehaviourHelper.LicenseSet, so an object on a server outside that set is reported as
 * not found or left out. The checks use the caller's context and run before the main query.
 */
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Service.Managers;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;

#pragma warning disable CS1591
#pragma warning disable CS0169

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
    {
        #region ProtectedData Vb365

        /// <summary>
        /// Returns one page of a team's restore points, each with team, organization, server,
        /// repository and job names. JobName comes from the backup job when one is linked and
        /// otherwise from the copy job. JobType is BackupJob, else BackupCopyJob, else Unknown when
        /// neither job is linked. A null query is handed unchanged to ToPageWithSelectAsync.
        /// </summary>
        public async Task<SortAndFind.Abstractions.Page.IPage<Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedTeamRestorePointInfo, object>> GetVb365ProtectedTeamByOrganizationRestorePointsAsync(Guid organizationUid, Guid teamUid, SortAndFind.Abstractions.SortAndFindQuery query = null)
        {
            // Disposed only when the method returns, after the awaited paging finishes, so the two
            // checks and the main query all use this one context.
            await using var context = new ReporterDbContext();

            // The checks run in this order, so an unknown organization is reported before an
            // unknown team. The team check does not tie the team to organizationUid: a team that
            // exists under another organization passes both checks, and the filter below then
            // yields an empty page instead of an exception.
            await CheckOrganizationOrThrow(context, organizationUid);
            await CheckTeamOrThrow(context, teamUid);

            // Rows with a null DeleteTime whose restore point exists with a null DeleteTime are
            // kept; a team restore point must also match both the
            // team and the organization and sit on a server whose licence behaviour is in
            // LicenseSet.
            return await context.VbmRestorePointTeam
                .AsNoTracking()
                .Include(rp => rp.VbmTeam)
                .ThenInclude(team => team.VbmOrganization)
                .Include(rp => rp.VbmTeam)
                .ThenInclude(team => team.VbmServer)
                .ThenInclude(server => server.VbmServerAsEntity)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmRepository)
                .ThenInclude(repo => repo.Entity)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmJob)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmCopyJob)
                .Include(rp => rp.VbmServer)
                .Where(rp => rp.DeleteTime == null
                    && rp.VbmRestorePoint != null
                    && rp.VbmRestorePoint.DeleteTime == null
                    && rp.VbmTeam != null
                    && rp.VbmTeam.ObjectId == teamUid
                    && rp.VbmTeam.OrganizationId == organizationUid)
                .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
                .Select(rp => new Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedTeamRestorePointInfo
                {
                    Uid = rp.RestorePointUid,
                    TeamUid = rp.VbmTeam.ObjectId,
                    TeamName = rp.VbmTeam.DisplayName,
                    OrganizationUid = rp.VbmTeam.OrganizationId,
                    OrganizationName = rp.VbmTeam.VbmOrganization.Name,
                    Vb365ServerId = rp.VbmTeam.VbmServerId,
                    Vb365ServerName = rp.VbmTeam.VbmServer.VbmServerAsEntity.Name,
                    RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                    RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                    JobUid = rp.VbmRestorePoint.JobUid,
                    JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null ? Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobType.BackupJob : rp.VbmRestorePoint.VbmCopyJob != null ? Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobType.BackupCopyJob : Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobType.Unknown,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Throws when no organization has this Uid on a server whose licence behaviour is in
        /// LicenseSet. Unlike the team, user, site and group checks, it matches on Uid rather than
        /// ObjectId; the team query compares OrganizationId with the same value.
        /// </summary>
        private async Task CheckOrganizationOrThrow(ReporterDbContext context, Guid organizationUid)
        {
            if (await context.VbmOrganization
                .AsNoTracking()
                .Include(organization => organization.VbmServer)
                .FirstOrDefaultAsync(organization => organization.Uid == organizationUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(organization.VbmServer.LicenseBehaviour)) == null)
            {
                // The exception names the organization info type and the id that was asked for.
                throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.Vb365.Vb365OrganizationInfo), organizationUid);
            }
        }

        /// <summary>
        /// Throws ObjectNotFoundException typed as Vb365ProtectedUserInfo when no user with this
        /// ObjectId sits on a server in LicenseSet. The team, site and group checks below follow
        /// the same pattern, each with its own entity set and info type.
        /// </summary>
        private async Task CheckUserOrThrow(ReporterDbContext context, Guid userUid)
        {
            if (await context.VbmUser
                .AsNoTracking()
                .Include(user => user.VbmServer)
                .FirstOrDefaultAsync(user => user.ObjectId == userUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(user.VbmServer.LicenseBehaviour)) == null)
            {
                throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedUserInfo), userUid);
            }
        }

        /// <summary>
        /// Only existence matters: the loaded entity is compared with null and then discarded.
        /// </summary>
        private async Task CheckTeamOrThrow(ReporterDbContext context, Guid teamUid)
        {
            if (await context.VbmTeam
                .AsNoTracking()
                .Include(team => team.VbmServer)
                .FirstOrDefaultAsync(team => team.ObjectId == teamUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(team.VbmServer.LicenseBehaviour)) == null)
            {
                throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedTeamInfo), teamUid);
            }
        }

        /// <summary>
        /// Site lookup keyed by ObjectId, with the same licence filter.
        /// </summary>
        private async Task CheckSiteOrThrow(ReporterDbContext context, Guid siteUid)
        {
            if (await context.VbmSite
                .AsNoTracking()
                .Include(site => site.VbmServer)
                .FirstOrDefaultAsync(site => site.ObjectId == siteUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(site.VbmServer.LicenseBehaviour)) == null)
            {
                throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedSiteInfo), siteUid);
            }
        }

        /// <summary>
        /// Group lookup keyed by ObjectId, with the same licence filter.
        /// </summary>
        private async Task CheckGroupOrThrow(ReporterDbContext context, Guid groupUid)
        {
            if (await context.VbmGroup
                .AsNoTracking()
                .Include(group => group.VbmServer)
                .FirstOrDefaultAsync(group => group.ObjectId == groupUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(group.VbmServer.LicenseBehaviour)) == null)
            {
                throw new ObjectNotFoundException(typeof(Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedGroupInfo), groupUid);
            }
        }
        /// <summary>
        /// Lists, as one page of Vb365ProtectedUserInfo2 records, every user on a server in
        /// LicenseSet with at least one restore point link whose DeleteTime is null. UserName comes
        /// from DisplayName and Email from Name. A null Type becomes -1 before the cast to
        /// Vb365UserType.
        /// </summary>
        public async Task<SortAndFind.Abstractions.Page.IPage<Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedUserInfo2, object>> GetAllVbm365ProtectedUsersAsync2(SortAndFind.Abstractions.SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();
            
            // LastProtectedDate is the latest BackupTime across all of the user's restore point
            // links, deleted ones included. For links with times T1 < T2 it yields T2. The cast to
            // DateTime? lets FirstOrDefault give null rather than a default date when nothing is
            // found.
            return await context.VbmUser
                .AsNoTracking()
                .Include(user => user.VbmOrganization)
                .Include(user => user.VbmServer)
                .ThenInclude(server => server.VbmServerAsEntity)
                .Include(user => user.VbmRestorePointUsers)
                .ThenInclude(rp => rp.VbmRestorePoint)
                .Where(user => user.VbmRestorePointUsers.Any(rp => rp.DeleteTime == null))
                .Where(user => VbmLicenseBehaviourHelper.LicenseSet.Contains(user.VbmServer.LicenseBehaviour))
                .Select(user => new Shared.Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedUserInfo2
                {
                    UserUid = user.ObjectId,
                    UserUidInVb365 = user.RawId,
                    UserName = user.DisplayName,
                    Email = user.Name,
                    Type = (Shared.Infos.PublicAPI.Vb365.Vb365UserType)(user.Type ?? -1),
                    OrganizationUid = user.OrganizationId,
                    OrganizationName = user.VbmOrganization.Name,
                    Vb365ServerId = user.VbmServerId,
                    Vb365ServerName = user.VbmServer.VbmServerAsEntity.Name,
                    LastProtectedDate = user.VbmRestorePointUsers
                        .Select(rp => (DateTime?)rp.VbmRestorePoint.BackupTime)
                        .OrderByDescending(date => date)
                        .FirstOrDefault()
                })
                .ToPageWithSelectAsync(query);
        }
        #endregion
    }
}
