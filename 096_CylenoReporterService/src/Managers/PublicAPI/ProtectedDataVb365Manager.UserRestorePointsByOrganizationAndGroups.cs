/*
 * Three read-only queries over protected-data tables for users and groups, each returned as a page
 * of info objects. Every method opens its own ReporterDbContext and keeps only rows whose server's
 * LicenseBehaviour is in VbmLicenseBehaviourHelper.LicenseSet. It then projects the rows into flat
 * info objects and hands the query to ToPageWithSelectAsync with the caller's optional
 * SortAndFindQuery. Only the per-user method runs checks first: it validates the organization and
 * then the user, and only after both does it query.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions.PublicAPI;
using Cyleno.Reporter.Shared.Exceptions.PublicAPI.Localization;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
{
    /// <summary>
    /// Returns the non-deleted restore points of one user within one organization. A row matches
    /// only when its VbmUser belongs to organizationUid and has ObjectId equal to userUid, so a
    /// user from another organization yields an empty page.
    /// </summary>
    public async Task<IPage<Vb365ProtectedUserRestorePointInfo, object>> GetVb365ProtectedUserByOrganizatonRestorePointsAsync(Guid organizationUid, Guid userUid, SortAndFindQuery? query = null)
    {
        // The context lives until the method returns, so the paging call below must finish inside
        // this scope.
        await using var context = new ReporterDbContext();

        {
            // Any exception thrown here ends the call before the user check or the query runs.
            await CheckOrganizationOrThrow(context, organizationUid);

            await CheckUserOrThrow(context, userUid);
            
            // The query is awaited rather than returned as a task, so it finishes before the
            // context is disposed. In the projection, nullable flags compare with true, so null
            // reads as false, and a missing OrganizationId becomes Guid.Empty. JobName takes the
            // backup job's name when VbmJob is set and otherwise the copy job's name. JobType is
            // BackupJob when VbmJob is set, then BackupCopyJob when VbmCopyJob is set, else
            // Unknown.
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
                .Where(rp => rp.DeleteTime == null && rp.VbmUser != null && rp.VbmUser.OrganizationId == organizationUid && rp.VbmUser.ObjectId == userUid)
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
                    JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType.BackupJob : rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType.BackupCopyJob : Vb365JobType.Unknown,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime
                })
                .ToPageWithSelectAsync(query);
        }
    }

    /// <summary>
    /// Lists every group, across all organizations, that has at least one restore point link whose
    /// DeleteTime is null.
    /// </summary>
    public async Task<IPage<Vb365ProtectedGroupInfo, object>> GetAllVb365ProtectedGroupsAsync(SortAndFindQuery? query = null)
    {
        // Each call creates and disposes its own context, so calls share no tracked state.
        await using var context = new ReporterDbContext();

        {
            // A null Type or LocationType is cast as -1 into its enum. LastProtectedDate is the
            // latest BackupTime over all of the group's restore point links, including deleted
            // ones. For example, links backed up on day 3 and day 7 give day 7. The Any filter
            // guarantees at least one link, so FirstOrDefault never runs on an empty set.
            return await context.VbmGroup
                .AsNoTracking()
                .Include(group => group.VbmOrganization)
                .Include(group => group.VbmServer)
                .ThenInclude(server => server.VbmServerAsEntity)
                .Include(group => group.VbmRestorePointGroups)
                .ThenInclude(rp => rp.VbmRestorePoint)
                .Where(group => group.VbmRestorePointGroups.Any(rp => rp.DeleteTime == null))
                .Where(group => VbmLicenseBehaviourHelper.LicenseSet.Contains(group.VbmServer.LicenseBehaviour))
                .Select(group => new Vb365ProtectedGroupInfo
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
                    LastProtectedDate = group.VbmRestorePointGroups.Select(rp => rp.VbmRestorePoint.BackupTime).OrderByDescending(date => date).FirstOrDefault()
                })
                .ToPageWithSelectAsync(query);
        }
    }

    /// <summary>
    /// Returns non-deleted group restore points for every group, with no organization or group
    /// filter, so narrowing is left to the query argument.
    /// </summary>
    public async Task<IPage<Vb365ProtectedGroupRestorePointInfo, object>> GetAllVb365ProtectedGroupRestorePointsAsync(SortAndFindQuery? query = null)
    {
        // The context is disposed only after the awaited paging call completes.
        await using var context = new ReporterDbContext();

        {
            // Rows without a VbmGroup are dropped, so GroupUid and GroupName come from an existing
            // group. The flag, organization and job fields follow the same mapping as the per-user
            // query: null flags read as false, a missing organization becomes Guid.Empty, and the
            // job type falls back to Unknown.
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
                .Select(rp => new Vb365ProtectedGroupRestorePointInfo
                {
                    Uid = rp.RestorePointUid,
                    GroupUid = rp.VbmGroup.ObjectId,
                    GroupName = rp.VbmGroup.DisplayName,
                    OrganizationUid = rp.OrganizationId ?? Guid.Empty,
                    OrganizationName = rp.VbmOrganization.Name,
                    Vb365ServerId = rp.VbmServerId,
                    Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,
                    RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                    RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                    JobUid = rp.VbmRestorePoint.JobUid,
                    JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType.BackupJob : rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType.BackupCopyJob : Vb365JobType.Unknown,
                    IsMailboxBackedup = rp.IsMailboxBackedup == true,
                    IsSiteBackedup = rp.IsSiteBackedup == true,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime
                })
                .ToPageWithSelectAsync(query);
        }
    }
}
