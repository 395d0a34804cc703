/*
 * Two read-only EF Core queries over the reporter database that expose Microsoft 365 backup data
 * through the public API. Each method opens and disposes its own context, turns off change
 * tracking and keeps only rows whose server license behaviour is in
 * VbmLicenseBehaviourHelper.LicenseSet. The first returns a page of per-user restore points that
 * are not deleted, with organization, server, repository and job names joined in. The second
 * checks the organization and user ids first, then returns one user's details with the date of
 * their latest backup.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI {
    public partial class ProtectedDataVb365Manager: IProtectedDataVb365Manager {

        /// <summary>
        /// Sorting, searching and paging from the query are applied by ToPageWithSelectAsync after
        /// the projection, so they work on the info fields rather than on entity columns.
        /// </summary>
        public async Task<IPage<Vb365ProtectedUserRestorePointInfo2, object>> GetAllVbm365ProtectedUserRestorePointsAsync2(SortAndFindQuery? query = null) {
            await using var context = new ReporterDbContext();

            // Rows without a user or with a DeleteTime are dropped. The nullable backup flags are
            // compared with true, so null reads as false. A restore point comes from either a
            // backup job or a copy job. JobName falls back to the copy job's name, and JobType is
            // Unknown when neither job is linked.
            return await context.VbmRestorePointUser
                .AsNoTracking()
                .Include(rp => rp.VbmUser)
                    .ThenInclude(user => user.VbmOrganization)
                .Include(rp => rp.VbmUser)
                    .ThenInclude(user => user.VbmServer)
                    .ThenInclude(server => server.VbmServerAsEntity)
                .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(rp => rp.VbmRepository)
                    .ThenInclude(repo => repo.Entity)
                .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(rp => rp.VbmJob)
                .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(rp => rp.VbmCopyJob)
                .Where(rp => rp.DeleteTime == null && rp.VbmUser != null)
                .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
                .Select(rp => new Vb365ProtectedUserRestorePointInfo2 {
                    Uid = rp.RestorePointUid,
                    UserUid = rp.VbmUser.ObjectId,
                    UserUidInVb365 = rp.VbmUser.RawId,
                    UserName = rp.VbmUser.DisplayName,
                    IsMailboxBackedup = rp.IsMailboxBackedup == true,
                    IsOneDriveBackedup = rp.IsOnedriveBackedup == true,
                    IsArchiveBackedup = rp.IsArchiveBackedup == true,
                    IsSiteBackedup = rp.IsPersonalSiteBackedup == true,
                    OrganizationUid = rp.OrganizationId,
                    OrganizationName = rp.VbmOrganization.Name,
                    Vb365ServerId = rp.VbmServer.Id,
                    Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,
                    RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                    RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                    JobUid = rp.VbmRestorePoint.JobUid,
                    JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType2.BackupJob : rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType2.BackupCopyJob : Vb365JobType2.Unknown,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime
                })
                .ToPageWithSelectAsync(query);
        }

	    /// <summary>
	    /// Returns null when the user is not in the given organization, has no undeleted restore
	    /// point, or sits on a server whose license behaviour is outside the set. A missing Type
	    /// becomes -1 before the enum cast. LastProtectedDate orders the linked backup times newest
	    /// first and takes the first one.
	    /// </summary>
	    public async Task<Vb365ProtectedUserInfo2?> GetVbm365ProtectedUserByOrganizationAsync2(Guid organizationUid, Guid userUid) {
		    await using var context = new ReporterDbContext();
		    // The organization is checked before the user, so when both ids are missing the
		    // organization error is the one raised. Both checks run before the user query.
		    await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
		    await CheckOrThrowHelper.CheckUserOrThrow(context, userUid);
    
		    return await context.VbmUser
			    .AsNoTracking()
			    .Include(u => u.VbmOrganization)
			    .Include(u => u.VbmServer)
			    .ThenInclude(s => s.VbmServerAsEntity)
			    .Include(u => u.VbmRestorePointUsers)
			    .ThenInclude(rp => rp.VbmRestorePoint)
			    .Where(u => u.ObjectId == userUid
			                && u.OrganizationId == organizationUid
			                && u.VbmRestorePointUsers.Any(rp => rp.DeleteTime == null))
			    .Where(user => VbmLicenseBehaviourHelper.LicenseSet.Contains(user.VbmServer.LicenseBehaviour))
			    .Select(u => new Vb365ProtectedUserInfo2 {
				    UserUid = u.ObjectId,
				    UserUidInVb365 = u.RawId,
				    UserName = u.DisplayName,
				    Email = u.Name,
				    Type = (Vb365UserType) (u.Type ?? -1),
				    OrganizationUid = u.OrganizationId,
				    OrganizationName = u.VbmOrganization.Name,
				    Vb365ServerId = u.VbmServerId,
				    Vb365ServerName = u.VbmServer.VbmServerAsEntity.Name,
				    LastProtectedDate = u.VbmRestorePointUsers
					    .Select(rp => (DateTime?) rp.VbmRestorePoint.BackupTime)
					    .OrderByDescending(date => date)
					    .FirstOrDefault()
			    })
			    .FirstOrDefaultAsync();
	    }

    }
}
