/*
 * Reads Microsoft 365 backup reporting data as three read-only queries: one protected group in an
 * organization, that group's restore points as a page, and all protected sites as a page. Each
 * method creates its own ReporterDbContext and disposes it on exit. Queries run with AsNoTracking,
 * so results are never saved back. Each query keeps only rows whose server's LicenseBehaviour is
 * in VbmLicenseBehaviourHelper.LicenseSet. A restore point link counts as live while its
 * DeleteTime is null. The two group methods await the organization and group checks before
 * querying, and the paged methods pass the optional query to ToPageWithSelectAsync for sorting,
 * filtering and paging.
 */
using Microsoft.EntityFrameworkCore;

using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

using Cyleno.Reporter.Shared.Infos.PublicAPI.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVb365Manager:IProtectedDataVb365Manager
{
    #region methods
    /// <summary>
    /// Returns null, not an exception, when the checks pass but no row matches. That happens if the
    /// group belongs to another organization, has no live restore point link, or sits on a server
    /// whose license behaviour is outside the set.
    /// </summary>
    public async Task<Vb365ProtectedGroupInfo2> GetVbm365ProtectedGroupByOrganizationAsync2(Guid organizationUid, Guid groupUid)
    {
        // The result is fully materialized by the awaited FirstOrDefaultAsync before the context
        // is disposed at method exit.
        await using ReporterDbContext context = new();

        // Both checks are awaited before the main query, so anything they throw surfaces before
        // any group data is read.
        await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
        await CheckOrThrowHelper.CheckGroupOrThrow(context, groupUid);

        // A null Type or LocationType becomes -1 cast to the enum, which may not be a named
        // member. LastProtectedDate takes the newest BackupTime across all of the group's restore
        // point links, deleted ones included. The cast to DateTime? makes a group with no links
        // yield null instead of DateTime.MinValue. Because the query projects with Select, EF Core
        // ignores the Include calls and builds joins from the navigations the projection touches.
        Vb365ProtectedGroupInfo2? result = await context.VbmGroup
            .AsNoTracking()
            .Include(g => g.VbmOrganization)
            .Include(g => g.VbmServer)
            .ThenInclude(s => s.VbmServerAsEntity)
            .Include(g => g.VbmRestorePointGroups)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(g => g.ObjectId == groupUid &&
                        g.OrganizationId == organizationUid &&
                        g.VbmRestorePointGroups.Any(rp => rp.DeleteTime == null) &&
                        VbmLicenseBehaviourHelper.LicenseSet.Contains(g.VbmServer.LicenseBehaviour))
            .Select(g => new Vb365ProtectedGroupInfo2
            {
                #region Entity
                GroupUid = g.ObjectId,
                GroupUidInVb365 = g.RawId,
                GroupName = g.DisplayName,
                ManagedBy = g.ManagedBy,
                Site = g.Site,
                Email = g.Name,
                Type = (Vb365GroupType)(g.Type ?? -1),
                LocationType = (Vb365GroupLocationType2)(g.LocationType ?? -1),
                OrganizationUid = g.OrganizationId,
                OrganizationName = g.VbmOrganization.Name,
                Vb365ServerId = g.VbmServerId,
                Vb365ServerName = g.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = g.VbmRestorePointGroups.Select(rp => (DateTime?)rp.VbmRestorePoint.BackupTime).OrderByDescending(date => date).FirstOrDefault()
                #endregion
            })
            .FirstOrDefaultAsync();

        // Callers must handle the null case described above.
        return result;
    }
    /// <summary>
    /// Lists the live restore point links of one group in one organization, one row per link, paged
    /// by the optional query.
    /// </summary>
    public async Task<IPage<Vb365ProtectedGroupRestorePointInfo2, object>> GetVbm365ProtectedGroupByOrganizationRestorePointsAsync2
        (Guid organizationUid, Guid groupUid, SortAndFindQuery? query = null)
    {
        await using ReporterDbContext context = new();

        await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
        await CheckOrThrowHelper.CheckGroupOrThrow(context, groupUid);

        // JobName uses the backup job's name and falls back to the copy job's name. JobType
        // prefers BackupJob: a point with both jobs set reports BackupJob, one with only a copy
        // job reports BackupCopyJob, and one with neither reports Unknown. The == true comparisons
        // turn a null flag into false.
        IPage<Vb365ProtectedGroupRestorePointInfo2, object> result = await context.VbmRestorePointGroup
            .AsNoTracking()
            .Include(rp => rp.VbmGroup)
            .ThenInclude(group => group.VbmOrganization)
            .Include(group => group.VbmServer)
            .ThenInclude(server => server.VbmServerAsEntity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmRepository)
            .ThenInclude(repo => repo.Entity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmJob)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmCopyJob)
            .Where(rp => rp.DeleteTime == null &&
                         rp.VbmGroup != null && 
                         rp.VbmGroup.ObjectId == groupUid &&
                         rp.VbmGroup.OrganizationId == organizationUid)
            .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
            .Select(rp => new Vb365ProtectedGroupRestorePointInfo2
            {
                #region Entity
                Uid = rp.RestorePointUid,
                GroupUid = rp.VbmGroup.ObjectId,
                GroupName = rp.VbmGroup.DisplayName,
                OrganizationUid = rp.OrganizationId,
                OrganizationName = rp.VbmOrganization.Name,
                Vb365ServerId = rp.VbmServerId,
                Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,
                RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                JobUid = rp.VbmRestorePoint.JobUid,
                JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType2.BackupJob : rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType2.BackupCopyJob : Vb365JobType2.Unknown,
                IsMailboxBackedup = rp.IsMailboxBackedup == true,
                IsSiteBackedup = rp.IsSiteBackedup == true,
                ProtectionDate = rp.VbmRestorePoint.BackupTime
                #endregion
            })
            .ToPageWithSelectAsync(query);

        return result;
    }
    /// <summary>
    /// Pages every site with at least one live restore point link, across all organizations and
    /// servers, with no existence checks.
    /// </summary>
    public async Task<IPage<Vb365ProtectedSiteInfo2, object>> GetAllVbm365ProtectedSitesAsync2(SortAndFindQuery? query = null)
    {
        await using ReporterDbContext context = new();

        // Unlike the group lookup, LastProtectedDate here filters out deleted links first, so it
        // is the newest BackupTime among live links. The nullable cast yields null if none
        // qualify. The == true comparisons turn null IsCloud, IsPersonal and IsAvailable values
        // into false.
        IPage<Vb365ProtectedSiteInfo2, object> result = await context.VbmSite
            .AsNoTracking()
            .Include(site => site.VbmOrganization)
            .Include(site => site.VbmServer)
            .ThenInclude(server => server.VbmServerAsEntity)
            .Include(site => site.VbmSiteRestorePoints)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(site => site.VbmSiteRestorePoints.Any(rp => rp.DeleteTime == null))
            .Where(site => VbmLicenseBehaviourHelper.LicenseSet.Contains(site.VbmServer.LicenseBehaviour))
            .Select(site => new Vb365ProtectedSiteInfo2
            {
                #region Entity
                SiteUid = site.ObjectId,
                SiteUidInVb365 = site.RawId,
                SiteName = site.Name,
                Title = site.Title,
                Url = site.Url,
                IsCloud = site.IsCloud == true,
                IsPersonal = site.IsPersonal == true,
                IsAvailable = site.IsAvailable == true,
                OrganizationUid = site.OrganizationId,
                OrganizationName = site.VbmOrganization.Name,
                Vb365ServerId = site.VbmServerId,
                Vb365ServerName = site.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = site.VbmSiteRestorePoints.Where(rp => rp.DeleteTime == null).Select(rp => (DateTime?)rp.VbmRestorePoint.BackupTime).OrderByDescending(date => date).FirstOrDefault()
                #endregion
            })
            .ToPageWithSelectAsync(query);

        return result;
    }
    #endregion
}
