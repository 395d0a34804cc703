/*
 * Builds paged, read-only reports of protected VB365 user restore points, groups and group restore
 * points for the public API. Each method opens its own ReporterDbContext and builds a no-tracking
 * EF Core query. It drops rows whose DeleteTime is set and rows whose server's LicenseBehaviour is
 * not in VbmLicenseBehaviourHelper.LicenseSet, then projects each row into an API info object.
 * ToPageWithSelectAsync applies the optional SortAndFindQuery and runs the query. No state is
 * shared between calls; only the user restore point method validates its inputs before querying.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
{
    /// <summary>
    /// Returns one page of protected user restore points by organization
    /// </summary>
    public async Task<IPage<Vb365ProtectedUserRestorePointInfo2, object>> GetVbm365ProtectedUserByOrganizatonRestorePointsAsync2(Guid organizationUid, Guid userUid, SortAndFindQuery? query = null)
    {
        // Because the method uses return await, the paging query finishes before await using
        // disposes the context at the end of the method.
        await using var context = new ReporterDbContext();
        // The organization and user checks are awaited on the same context before the query is
        // built. The query's own Where clauses only filter, so without these checks an unknown id
        // would come back as an empty page rather than going through the helpers.
        await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
        await CheckOrThrowHelper.CheckUserOrThrow(context, userUid);
        // The filter matches on the user's OrganizationId and ObjectId, but the projected
        // OrganizationUid comes from the restore point's own OrganizationId. Nullable backup flags
        // are compared with == true, so null becomes false. JobName uses the backup job's name
        // when one is linked, otherwise the copy job's name. JobType follows the same order: a row
        // with no VbmJob and a linked VbmCopyJob yields BackupCopyJob, and a row with neither
        // yields Unknown. EF Core ignores Include calls when the final projection is not an entity
        // type, so the Select alone decides which related data is read.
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
            .Where(rp => rp.DeleteTime == null
                         && rp.VbmUser.OrganizationId == organizationUid
                         && rp.VbmUser.ObjectId == userUid)
            .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
            .Select(rp => new Vb365ProtectedUserRestorePointInfo2
            {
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
                JobName = rp.VbmRestorePoint.VbmJob != null 
                            ? rp.VbmRestorePoint.VbmJob.Name 
                            : rp.VbmRestorePoint.VbmCopyJob.Name,
                JobType = rp.VbmRestorePoint.VbmJob != null
                            ? Vb365JobType2.BackupJob
                            : rp.VbmRestorePoint.VbmCopyJob != null 
                                ? Vb365JobType2.BackupCopyJob 
                                : Vb365JobType2.Unknown,

                ProtectionDate = rp.VbmRestorePoint.BackupTime
            })
            .ToPageWithSelectAsync(query);
    }
    /// <summary>
    /// Returns one page of backended up groups
    /// </summary>
    public async Task<IPage<Vb365ProtectedGroupInfo2, object>> GetAllVbm365ProtectedGroupsAsync2(SortAndFindQuery? query = null)
    {
        // Each call gets its own context, which is disposed after the awaited paging completes.
        await using var context = new ReporterDbContext();
        // A group is listed only if at least one of its restore point group rows has no
        // DeleteTime. LastProtectedDate is the newest BackupTime across every linked restore point
        // group row, deleted or not. The Any filter guarantees that at least one row exists, so
        // FirstOrDefault has a date to return. A null Type or LocationType becomes -1 before the
        // enum cast, so a group with Type null gets (Vb365GroupType)(-1).
        return await context.VbmGroup
            .AsNoTracking()
            .Include(group => group.VbmOrganization)
            .Include(group => group.VbmServer)
                .ThenInclude(server => server.VbmServerAsEntity)
            .Include(group => group.VbmRestorePointGroups)
                .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(group => group.VbmRestorePointGroups.Any(rp => rp.DeleteTime == null))
            .Where(group => VbmLicenseBehaviourHelper.LicenseSet.Contains(group.VbmServer.LicenseBehaviour))
            .Select(group => new Vb365ProtectedGroupInfo2
            {
                GroupUid = group.ObjectId,
                GroupUidInVb365 = group.RawId,
                GroupName = group.DisplayName,
                ManagedBy = group.ManagedBy,
                Site = group.Site,
                Email = group.Name,
                Type = (Vb365GroupType)(group.Type ?? -1),
                LocationType = (Vb365GroupLocationType2)(group.LocationType ?? -1),
                OrganizationUid = group.OrganizationId,
                OrganizationName = group.VbmOrganization.Name,
                Vb365ServerId = group.VbmServerId,
                Vb365ServerName = group.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = group.VbmRestorePointGroups
                                         .Select(rp => rp.VbmRestorePoint.BackupTime)
                                         .OrderByDescending(date => date)
                                         .FirstOrDefault()
            })
            .ToPageWithSelectAsync(query);
    }
    /// <summary>
    /// Returns one page of groups restore points
    /// </summary>
    public async Task<IPage<Vb365ProtectedGroupRestorePointInfo2, object>> GetAllVbm365ProtectedGroupRestorePointsAsync2(SortAndFindQuery? query = null)
    {
        // A new context is created per call and disposed after the awaited paging completes.
        await using var context = new ReporterDbContext();
        // Rows with a null VbmGroup are excluded in the Where clause, which is why the projection
        // can use VbmGroup! without a null check. OrganizationUid and the server fields come from
        // the restore point row itself, not from the group. JobName and JobType prefer the backup
        // job over the copy job, in the same way as the user restore point query. Null mailbox and
        // site flags project as false.
        return await context.VbmRestorePointGroup
            .AsNoTracking()
            .Include(rp => rp.VbmGroup)
                .ThenInclude(group => group.VbmOrganization)
            .Include(rp => rp.VbmServer)
                .ThenInclude(server => server.VbmServerAsEntity)
            .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmRepository)
                    .ThenInclude(repo => repo.Entity)
            .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmJob)
            .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmCopyJob)
            .Where(rp => rp.DeleteTime == null && rp.VbmGroup != null)
            .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
            .Select(rp => new Vb365ProtectedGroupRestorePointInfo2
            {
                Uid = rp.RestorePointUid,

                GroupUid = rp.VbmGroup!.ObjectId,
                GroupName = rp.VbmGroup.DisplayName,

                OrganizationUid = rp.OrganizationId,
                OrganizationName = rp.VbmOrganization.Name,

                Vb365ServerId = rp.VbmServerId,
                Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,

                RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,

                JobUid = rp.VbmRestorePoint.JobUid,
                JobName = rp.VbmRestorePoint.VbmJob != null
                            ? rp.VbmRestorePoint.VbmJob.Name
                            : rp.VbmRestorePoint.VbmCopyJob.Name,
                JobType = rp.VbmRestorePoint.VbmJob != null
                            ? Vb365JobType2.BackupJob
                            : rp.VbmRestorePoint.VbmCopyJob != null
                                ? Vb365JobType2.BackupCopyJob
                                : Vb365JobType2.Unknown,

                IsMailboxBackedup = rp.IsMailboxBackedup == true,
                IsSiteBackedup = rp.IsSiteBackedup == true,

                ProtectionDate = rp.VbmRestorePoint.BackupTime
            })
            .ToPageWithSelectAsync(query);
    }

}
