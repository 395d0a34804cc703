/*
 * Reads protected users and their restore points for Vb365 servers from the reporter database and
 * maps them into public API info records. Each method opens and disposes its own context, reads
 * without change tracking and keeps only rows whose server license behaviour is in
 * VbmLicenseBehaviourHelper.LicenseSet. The two list methods pass their projection and the
 * optional query to ToPageWithSelectAsync for paging. The single-user lookup first runs the
 * organization and user checks, then returns the first match or null.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
    {
        /// <summary>
        /// A user is listed only if at least one of its restore point links has no DeleteTime.
        /// LastProtectedDate is still the newest BackupTime across all of its links, deleted ones
        /// included. A null Type becomes -1 before the enum cast, so such a user carries the value
        /// -1 rather than a named member.
        /// </summary>
        public async Task<IPage<Vb365ProtectedUserInfo, object>> GetAllVb365ProtectedUsersAsync(SortAndFindQuery? query = null)
        {
            // The paging call is awaited inside this method, so the query finishes before the
            // context is disposed.
            await using var context = new ReporterDbContext();

            // Both filters are combined into one query, so a user must pass the undeleted-link
            // test and the license test on its own server.
            return await context.VbmUser
                .AsNoTracking()
                .Include(user => user.VbmRestorePointUsers)
                    .ThenInclude(rp => rp.VbmRestorePoint)
                .Include(user => user.VbmOrganization)
                .Include(user => user.VbmServer)
                    .ThenInclude(server => server.VbmServerAsEntity)
                .Where(user => user.VbmRestorePointUsers.Any(rp => rp.DeleteTime == null))
                .Where(user => VbmLicenseBehaviourHelper.LicenseSet.Contains(user.VbmServer.LicenseBehaviour))
                .Select(user => new Vb365ProtectedUserInfo
                {
                    UserUid = user.ObjectId,
                    UserUidInVb365 = user.RawId,
                    UserName = user.DisplayName,
                    Email = user.Name,
                    Type = (Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365.Vb365UserType)(user.Type ?? -1),
                    OrganizationUid = user.OrganizationId,
                    OrganizationName = user.VbmOrganization.Name,
                    Vb365ServerId = user.VbmServerId,
                    Vb365ServerName = user.VbmServer.VbmServerAsEntity.Name,
                    LastProtectedDate = user.VbmRestorePointUsers.Select(rp => rp.VbmRestorePoint.BackupTime).OrderByDescending(date => date).FirstOrDefault(),
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Each page row is one restore point link, not one user; a user with three undeleted links
        /// appears three times. Nullable flags count as backed up only when they are true, so null
        /// becomes false, and a null OrganizationId becomes Guid.Empty. The license filter reads
        /// the link's own VbmServer, not the user's server.
        /// </summary>
        public async Task<IPage<Vb365ProtectedUserRestorePointInfo, object>> GetAllVb365ProtectedUserRestorePointsAsync(SortAndFindQuery? query = null)
        {
            // One context per call, so list requests share no state.
            await using var context = new ReporterDbContext();

            // JobName falls back to the copy job when there is no backup job. JobType is BackupJob
            // when a backup job is linked, BackupCopyJob when only a copy job is linked, and
            // Unknown when neither is.
            return await context.VbmRestorePointUser
                .AsNoTracking()
                .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(r => r.VbmJob)
                .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(r => r.VbmCopyJob)
                .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(r => r.VbmRepository)
                        .ThenInclude(repo => repo.Entity)
                .Include(rp => rp.VbmUser)
                    .ThenInclude(user => user.VbmOrganization)
                .Include(rp => rp.VbmUser)
                    .ThenInclude(user => user.VbmServer)
                        .ThenInclude(s => s.VbmServerAsEntity)
                .Where(rp => rp.DeleteTime == null && rp.VbmUser != null)
                .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
                .Select(rp => new Vb365ProtectedUserRestorePointInfo
                {
                    Uid = rp.RestorePointUid,
                    UserUid = rp.VbmUser.ObjectId,
                    UserUidInVb365 = rp.VbmUser.RawId,
                    UserName = rp.VbmUser.DisplayName,
                    IsMailboxBackedup = rp.IsMailboxBackedup == true,
                    IsOneDriveBackedup = rp.IsOnedriveBackedup == true,
                    IsArchiveBackedup = rp.IsArchiveBackedup == true,
                    IsSiteBackedup = rp.IsPersonalSiteBackedup == true,
                    OrganizationUid = rp.OrganizationId ?? Guid.Empty,
                    OrganizationName = rp.VbmOrganization.Name,
                    Vb365ServerId = rp.VbmServer.Id,
                    Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,
                    RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                    RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                    JobUid = rp.VbmRestorePoint.JobUid,
                    JobName = rp.VbmRestorePoint.VbmJob != null
                        ? rp.VbmRestorePoint.VbmJob.Name
                        : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null
                        ? Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobType.BackupJob
                        : rp.VbmRestorePoint.VbmCopyJob != null
                            ? Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobType.BackupCopyJob
                            : Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobType.Unknown,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime,
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Returns null when both checks pass but the user has no undeleted restore point link in
        /// that organization, or its server's license behaviour is not in the set.
        /// </summary>
        public async Task<Vb365ProtectedUserInfo?> GetVb365ProtectedUserByOrganizationAsync(Guid organizationUid, Guid userUid)
        {
            await using var context = new ReporterDbContext();
            // Runs before the user check on the same context, so an organization problem is
            // reported before a user problem.
            await CheckOrganizationOrThrow(context, organizationUid);
            // Checks the user on its own; the query below adds the rule that the user belongs to
            // organizationUid.
            await CheckUserOrThrow(context, userUid);

            // ObjectId and OrganizationId must both match. FirstOrDefaultAsync gives null when
            // nothing passes the filters.
            return await context.VbmUser
                .AsNoTracking()
                .Include(u => u.VbmRestorePointUsers)
                    .ThenInclude(rp => rp.VbmRestorePoint)
                .Include(u => u.VbmOrganization)
                .Include(u => u.VbmServer)
                    .ThenInclude(s => s.VbmServerAsEntity)
                .Where(u => u.ObjectId == userUid
                         && u.OrganizationId == organizationUid
                         && u.VbmRestorePointUsers.Any(rp => rp.DeleteTime == null))
                .Where(user => VbmLicenseBehaviourHelper.LicenseSet.Contains(user.VbmServer.LicenseBehaviour))
                .Select(u => new Vb365ProtectedUserInfo
                {
                    UserUid = u.ObjectId,
                    UserUidInVb365 = u.RawId,
                    UserName = u.DisplayName,
                    Email = u.Name,
                    Type = (Shared.Infos.PublicAPI.Vb365.Vb365UserType)(u.Type ?? -1),
                    OrganizationUid = u.OrganizationId,
                    OrganizationName = u.VbmOrganization.Name,
                    Vb365ServerId = u.VbmServerId,
                    Vb365ServerName = u.VbmServer.VbmServerAsEntity.Name,
                    LastProtectedDate = u.VbmRestorePointUsers
                        .Select(rp => rp.VbmRestorePoint.BackupTime)
                        .OrderByDescending(date => date)
                        .FirstOrDefault(),
                })
                .FirstOrDefaultAsync();
        }
    }
}
