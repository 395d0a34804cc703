/*
 * Reads site backup data for the public API: restore-point links across all organizations, and one
 * site or its restore points within a given organization. Each method opens its own
 * ReporterDbContext, queries without change tracking and projects rows straight into API info
 * objects inside the database query. Only links with no DeleteTime and servers whose
 * LicenseBehaviour is in VbmLicenseBehaviourHelper.LicenseSet count. The two per-organization
 * methods call CheckOrganizationOrThrow and then CheckSiteOrThrow before querying, and the paged
 * methods hand the optional SortAndFindQuery to ToPageWithSelectAsync.
 */
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Entity = Cyleno.Reporter.Entities.Monitor.Entity;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
    {
        /// <summary>
        /// Returns active site restore-point links from every organization and server, one row per
        /// link. JobName and JobType come from the backup job when VbmJob is set, else from the
        /// copy job. For example, a link whose restore point has no VbmJob but has a VbmCopyJob
        /// gets that copy job's name and BackupCopyJob. If it has neither, JobType is Unknown and
        /// JobName is read from the missing copy job.
        /// </summary>
        public async Task<IPage<Vb365ProtectedSiteRestorePointInfo, object>> GetAllVb365ProtectedSiteRestorePointsAsync(SortAndFindQuery query = null)
        {
            // The context is disposed asynchronously when the method exits, which happens only
            // after the awaited paging call has finished reading.
            await using var context = new ReporterDbContext();

            // Because the query ends in a Select projection that does not return the entity, EF
            // Core ignores these Include calls. The navigation properties read in the projection
            // are what make the joins.
            var result = await context.VbmRestorePointSite
                .AsNoTracking()
                .Include(rp => rp.VbmSite)
                .ThenInclude(site => site.VbmOrganization)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmRepository)
                .ThenInclude(repo => repo.Entity)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmJob)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmCopyJob)
                .Include(rp => rp.VbmServer)
                .Where(rp => rp.DeleteTime == null && rp.VbmSite != null)
                .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
                .Select(rp => new Vb365ProtectedSiteRestorePointInfo
                {
                    Uid = rp.RestorePointUid,
                    SiteUid = rp.VbmSite.ObjectId,
                    SiteName = rp.VbmSite.Name,
                    OrganizationUid = rp.VbmSite.OrganizationId,
                    OrganizationName = rp.VbmSite.VbmOrganization.Name,
                    Vb365ServerId = rp.VbmServerId,
                    Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,
                    RepositoryUid = rp.VbmRestorePoint.RepositoryUid, 
                    RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                    JobUid = rp.VbmRestorePoint.JobUid,
                    JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType.BackupJob :
                        rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType.BackupCopyJob : Vb365JobType.Unknown,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime
                })
                .ToPageWithSelectAsync(query);

            return result;
        }

        /// <summary>
        /// Returns null from FirstOrDefaultAsync when no site matches all filters. That covers a
        /// site id paired with a different organization id, a site whose restore-point links all
        /// have a DeleteTime, and a site on a server whose LicenseBehaviour is outside the set. The
        /// Boolean flags map a null database value to false through the == true comparisons.
        /// </summary>
        public async Task<Vb365ProtectedSiteInfo> GetVb365ProtectedSiteByOrganizationAsync(Guid organizationUid, Guid siteUid)
        {
            await using var context = new ReporterDbContext();
            // The organization is checked before the site. When both ids are unknown, the
            // organization check is the one reached first.
            await CheckOrganizationOrThrow(context, organizationUid);
            await CheckSiteOrThrow(context, siteUid);

            // LastProtectedDate is the latest BackupTime over the site's restore-point links that
            // have no DeleteTime, as in the Where filter. For example, links from 1 May (deleted)
            // and 3 April (active) give 3 April.
            return await context.VbmSite
                .AsNoTracking()
                .Include(s => s.VbmOrganization)
                .Include(s => s.VbmServer)
                .ThenInclude(s => s.VbmServerAsEntity)
                .Include(s => s.VbmSiteRestorePoints)
                .ThenInclude(rp => rp.VbmRestorePoint)
                .Where(s => s.ObjectId == siteUid && s.OrganizationId == organizationUid &&
                    s.VbmSiteRestorePoints.Any(rp => rp.DeleteTime == null))
                .Where(site => VbmLicenseBehaviourHelper.LicenseSet.Contains(site.VbmServer.LicenseBehaviour))
                .Select(s => new Vb365ProtectedSiteInfo
                {
                    SiteUid = s.ObjectId,
                    SiteUidInVb365 = s.RawId,
                    SiteName =s.Name,
                    Title = s.Title,
                    Url = s.Url,
                    IsCloud = s.IsCloud == true,
                    IsPersonal = s.IsPersonal == true,
                    IsAvailable = s.IsAvailable == true,
                    OrganizationUid = s.OrganizationId,
                    OrganizationName = s.VbmOrganization.Name,
                    Vb365ServerId = s.VbmServerId,
                    Vb365ServerName = s.VbmServer.VbmServerAsEntity.Name,
                    LastProtectedDate = s.VbmSiteRestorePoints
                        .Where(rp => rp.DeleteTime == null)
                        .Select(rp => rp.VbmRestorePoint.BackupTime)
                        .OrderByDescending(date => date)
                        .FirstOrDefault()
                })
                .FirstOrDefaultAsync();
        }

        /// <summary>
        /// Uses the same row shape and job fallback as the all-sites listing, but keeps only links
        /// whose site matches both siteUid and organizationUid. A site id that is not paired with
        /// this organization id gives no rows from the filter, so the page is empty.
        /// </summary>
        public async Task<IPage<Vb365ProtectedSiteRestorePointInfo, object>> GetVb365ProtectedSiteByOrganizationRestorePointsAsync(Guid organizationUid, Guid siteUid, SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();
            await CheckOrganizationOrThrow(context, organizationUid);
            // The site check runs after the organization check, against the same context.
            await CheckSiteOrThrow(context, siteUid);

            // This builds a deferred query. No SQL is sent until the paging call awaits it, so the
            // filters and projection are translated together with the sort, filter and page
            // options.
            var restorePointQuery = context.VbmRestorePointSite
                .AsNoTracking()
                .Include(rp => rp.VbmSite)
                .ThenInclude(site => site.VbmOrganization)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmRepository)
                .ThenInclude(repo => repo.Entity)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmJob)
                .Include(rp => rp.VbmRestorePoint)
                .ThenInclude(rp => rp.VbmCopyJob)
                .Include(rp => rp.VbmServer)
                .Where(rp => rp.DeleteTime == null &&
                             rp.VbmSite != null &&
                             rp.VbmSite.ObjectId == siteUid &&
                             rp.VbmSite.OrganizationId == organizationUid)
                .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
                .Select(rp => new Vb365ProtectedSiteRestorePointInfo
                {
                    Uid = rp.RestorePointUid,
                    SiteUid = rp.VbmSite.ObjectId,
                    SiteName = rp.VbmSite.Name,
                    OrganizationUid = rp.VbmSite.OrganizationId,
                    OrganizationName = rp.VbmSite.VbmOrganization.Name,
                    Vb365ServerId = rp.VbmServerId,
                    Vb365ServerName = rp.VbmServer.VbmServerAsEntity.Name,
                    RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                    RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                    JobUid = rp.VbmRestorePoint.JobUid,
                    JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                    JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType.BackupJob :
                        rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType.BackupCopyJob : Vb365JobType.Unknown,
                    ProtectionDate = rp.VbmRestorePoint.BackupTime
                });

            // Sorting, filtering and paging are applied by ToPageWithSelectAsync on top of the
            // restore-point filters above. A page can therefore hold fewer rows than requested
            // when few active links exist.
            var result = await restorePointQuery.ToPageWithSelectAsync(query);

            return result;

        }

    }
}
