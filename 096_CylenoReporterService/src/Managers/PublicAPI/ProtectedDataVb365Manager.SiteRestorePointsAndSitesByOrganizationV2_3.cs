/*
 * Answers read-only public API queries about Vb365 site restore points: a list of all restore
 * points across sites, one site's summary within an organization, and that one site's restore
 * points. Each method opens its own ReporterDbContext and drops rows that have a DeleteTime or
 * whose server's LicenseBehaviour is not in VbmLicenseBehaviourHelper.LicenseSet. Each method then
 * projects the entities into Info2 objects inside the query. The two organization-scoped methods
 * run CheckOrganizationOrThrow and then CheckSiteOrThrow on the same context before querying. The
 * list methods pass the projected query to ToPageWithSelectAsync.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
{
    /// <summary>
    /// Lists non-deleted site restore points across every site and organization, keeping only rows
    /// whose site is present and whose server's license behaviour is in LicenseSet; a null query is
    /// passed through unchanged to the paging helper.
    /// </summary>
    public async Task<IPage<Vb365ProtectedSiteRestorePointInfo2, object>> GetAllVbm365ProtectedSiteRestorePointsAsync2(SortAndFindQuery? query = null)
    {
        // The context lives only for this call and is disposed asynchronously after the page is
        // built, so nothing is tracked and AsNoTracking avoids tracking overhead.
        await using var context = new ReporterDbContext();

        // Because the query ends in a Select into a non-entity type, EF Core ignores the Include
        // chains; the navigations read inside the Select are what produce the joins. JobType
        // prefers the backup job: a point with VbmJob set is BackupJob, one with only VbmCopyJob
        // is BackupCopyJob, and one with neither is Unknown.
        var mainQuery = context
            .VbmRestorePointSite
            .AsNoTracking()
            .Include(rp => rp.VbmSite)
            .ThenInclude(site => site!.VbmOrganization)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp!.VbmRepository)
            .ThenInclude(repo => repo!.Entity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp!.VbmJob)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp!.VbmCopyJob)
            .Include(rp => rp.VbmServer)
            .Where(rp => rp.DeleteTime == null && rp.VbmSite != null)
            .Where(rp =>VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer!.LicenseBehaviour))
            .Select(rp => new Vb365ProtectedSiteRestorePointInfo2
            {
                Uid = rp.RestorePointUid,
                SiteUid = rp.VbmSite!.ObjectId,
                SiteName = rp.VbmSite.Name,
                OrganizationUid = rp.VbmSite.OrganizationId,
                OrganizationName = rp.VbmSite.VbmOrganization!.Name,
                Vb365ServerId = rp.VbmServerId,
                Vb365ServerName = rp.VbmServer!.VbmServerAsEntity.Name,
                RepositoryUid = rp.VbmRestorePoint!.RepositoryUid,
                RepositoryName = rp.VbmRestorePoint.VbmRepository!.Entity.Name,
                JobUid = rp.VbmRestorePoint.JobUid,
                JobName = rp.VbmRestorePoint.VbmJob != null
                    ? rp.VbmRestorePoint.VbmJob.Name
                    : rp.VbmRestorePoint.VbmCopyJob!.Name,
                JobType = rp.VbmRestorePoint.VbmJob != null
                    ? Vb365JobType2.BackupJob
                    : rp.VbmRestorePoint.VbmCopyJob != null
                        ? Vb365JobType2.BackupCopyJob
                        : Vb365JobType2.Unknown,
                ProtectionDate = rp.VbmRestorePoint.BackupTime
            });
        // Sorting, finding and paging run on the projected Vb365ProtectedSiteRestorePointInfo2
        // rows, so any fields the query refers to are properties of that type, not of the
        // entities.
        return await mainQuery.ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Builds one site's summary, matched on both siteUid and organizationUid, from a site that
    /// still has at least one non-deleted restore point.
    /// </summary>
    public async Task<Vb365ProtectedSiteInfo2> GetVbm365ProtectedSiteByOrganizationAsync2(
        Guid organizationUid,
        Guid siteUid)
    {
        await using var context = new ReporterDbContext();
        // The organization check runs before the site check, and both use the context that serves
        // the main query.
        await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
        await CheckOrThrowHelper.CheckSiteOrThrow(context, siteUid);

        // LastProtectedDate takes the newest BackupTime across the site's restore points that
        // have no DeleteTime, so deleted ones are left out of this projection as well as the
        // Any() in the Where. For example, with points from the 1st and the 5th
        // where the 5th is deleted, the date shown is the 1st.
        var job = await context
            .VbmSite
            .AsNoTracking()
            .Include(s => s.VbmOrganization)
            .Include(s => s.VbmServer)
            .ThenInclude(s => s!.VbmServerAsEntity)
            .Include(site => site.VbmSiteRestorePoints)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(s => s.ObjectId == siteUid && s.OrganizationId == organizationUid &&
                        s.VbmSiteRestorePoints.Any(rp => rp.DeleteTime == null))
            .Where(site => VbmLicenseBehaviourHelper.LicenseSet.Contains(site.VbmServer!.LicenseBehaviour))
            .Select(s => new Vb365ProtectedSiteInfo2
            {
                SiteUid = s.ObjectId,
                SiteUidInVb365 = s.RawId,
                SiteName = s.Name,

                Title = s.Title,
                Url = s.Url,
                IsCloud = s.IsCloud == true,
                IsPersonal = s.IsPersonal == true,
                IsAvailable = s.IsAvailable == true,

                OrganizationUid = s.OrganizationId,
                OrganizationName = s.VbmOrganization.Name,
                Vb365ServerId = s.VbmServerId,
                Vb365ServerName = s.VbmServer!.VbmServerAsEntity.Name,

                // Restore points
                LastProtectedDate = s.VbmSiteRestorePoints
                    .Where(rp => rp.DeleteTime == null)
                    .Select(rp => rp.VbmRestorePoint!.BackupTime)
                    .OrderByDescending(date => date)
                    .FirstOrDefault()
            })
            .FirstOrDefaultAsync();

        // The null-forgiving operator changes no value. If no site passes the filters, for example
        // because all its restore points are deleted or its server's license behaviour is not in
        // LicenseSet, FirstOrDefaultAsync gives null and that null is returned.
        return job!;
    }

    /// <summary>
    /// Returns the same row shape as GetAllVbm365ProtectedSiteRestorePointsAsync2, limited to
    /// points whose site matches both siteUid and organizationUid.
    /// </summary>
    public async Task<IPage<Vb365ProtectedSiteRestorePointInfo2, object>> GetVbm365ProtectedSiteByOrganizationRestorePointsAsync2(
        Guid organizationUid,
        Guid siteUid,
        SortAndFindQuery? query = null)
    {
        await using var context = new ReporterDbContext();
        // These checks run in the same order as in GetVbm365ProtectedSiteByOrganizationAsync2,
        // before any restore point is read.
        await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
        await CheckOrThrowHelper.CheckSiteOrThrow(context, siteUid);

        // The site filter sits in the Where before the projection, so the paging helper sees only
        // this site's rows. A site that belongs to another organization yields an empty page
        // rather than that site's points.
        var mainQuery = context
            .VbmRestorePointSite
            .AsNoTracking()
            .Include(rp => rp.VbmSite)
            .ThenInclude(site => site!.VbmOrganization)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp!.VbmRepository)
            .ThenInclude(repo => repo!.Entity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp!.VbmJob)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp!.VbmCopyJob)
            .Include(rp => rp.VbmServer)
            .Where(rp => rp.DeleteTime == null && rp.VbmSite != null && rp.VbmSite.ObjectId == siteUid &&
                         rp.VbmSite.OrganizationId == organizationUid)
            .Where(rp =>VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer!.LicenseBehaviour))
            .Select(rp => new Vb365ProtectedSiteRestorePointInfo2
            {
                Uid = rp.RestorePointUid,
                SiteUid = rp.VbmSite!.ObjectId,
                SiteName = rp.VbmSite.Name,
                OrganizationUid = rp.VbmSite.OrganizationId,
                OrganizationName = rp.VbmSite.VbmOrganization!.Name,
                Vb365ServerId = rp.VbmServerId,
                Vb365ServerName = rp.VbmServer!.VbmServerAsEntity.Name,
                RepositoryUid = rp.VbmRestorePoint!.RepositoryUid,
                RepositoryName = rp.VbmRestorePoint.VbmRepository!.Entity.Name,
                JobUid = rp.VbmRestorePoint.JobUid,
                JobName = rp.VbmRestorePoint.VbmJob != null
                    ? rp.VbmRestorePoint.VbmJob.Name
                    : rp.VbmRestorePoint.VbmCopyJob!.Name,
                JobType = rp.VbmRestorePoint.VbmJob != null
                    ? Vb365JobType2.BackupJob
                    : rp.VbmRestorePoint.VbmCopyJob != null
                        ? Vb365JobType2.BackupCopyJob
                        : Vb365JobType2.Unknown,
                ProtectionDate = rp.VbmRestorePoint.BackupTime
            });
        // With a null query, the helper receives null, just as in the unscoped list method.
        return await mainQuery.ToPageWithSelectAsync(query);
    }
}
