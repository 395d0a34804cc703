/*
 * Reads protected Microsoft 365 groups, their restore points and protected sites from the reporter
 * database, and projects them into public API info objects. Each method opens its own
 * ReporterDbContext and disposes it when the method finishes. Each query runs without change
 * tracking and keeps only rows whose server LicenseBehaviour is in
 * VbmLicenseBehaviourHelper.LicenseSet. The two group methods first await the organization check
 * and then the group check on that same context, before the query runs. The two list methods hand
 * paging and sorting to ToPageWithSelectAsync with the caller's optional query.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
    {
        /// <summary>
        /// Returns the group only when both the group uid and the organization uid match, and at
        /// least one of its restore-point links has no DeleteTime. If no row passes these filters,
        /// FirstOrDefaultAsync gives null.
        /// </summary>
        public async Task<Vb365ProtectedGroupInfo> GetVb365ProtectedGroupByOrganizationAsync(Guid organizationUid, Guid groupUid)
        {
            await using (var context = new ReporterDbContext())
            {
                // The checks are awaited one after another because they share this context, which
                // does not allow concurrent operations.
                await CheckOrganizationOrThrow(context, organizationUid);
                await CheckGroupOrThrow(context, groupUid);
                
                // A null Type or LocationType becomes -1 before the enum cast. LastProtectedDate
                // is the newest BackupTime among the linked restore points, so backups at 10:00
                // and 12:00 give 12:00.
                return await context.VbmGroup
                    .AsNoTracking()
                    .Include(g => g.VbmRestorePointGroups!)
                    .ThenInclude(rpg => rpg.VbmRestorePoint)
                    .Include(g => g.VbmServer)
                    .ThenInclude(s => s.VbmServerAsEntity)
                    .Include(g => g.VbmOrganization)
                    .Where(g => g.ObjectId == groupUid && g.OrganizationId == organizationUid)
                    .Where(g => g.VbmRestorePointGroups.Any(rp => rp.DeleteTime == null))
                    .Where(group => VbmLicenseBehaviourHelper.LicenseSet.Contains(group.VbmServer.LicenseBehaviour))
                    .Select(g => new Vb365ProtectedGroupInfo
                    {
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
                        LastProtectedDate = g.VbmRestorePointGroups.Select(rp => rp.VbmRestorePoint.BackupTime).OrderByDescending(date => date).FirstOrDefault()
                    })
                    .FirstOrDefaultAsync();
            }
        }
        
        /// <summary>
        /// Pages the non-deleted restore-point links of one group in one organization. The optional
        /// query is passed on to ToPageWithSelectAsync unchanged.
        /// </summary>
        public async Task<IPage<Vb365ProtectedGroupRestorePointInfo, object>> GetVb365ProtectedGroupByOrganizationRestorePointsAsync(Guid organizationUid, Guid groupUid, SortAndFindQuery? query = null)
        {
            await using (var context = new ReporterDbContext())
            {
                await CheckOrganizationOrThrow(context, organizationUid);
                await CheckGroupOrThrow(context, groupUid);
                
                // The rp.VbmGroup != null test comes before the uid comparisons, so links without
                // a group are dropped. OrganizationUid is taken from the link itself, and a null
                // OrganizationId becomes Guid.Empty.
                return await context.VbmRestorePointGroup
                    .AsNoTracking()
                    .Include(group => group.VbmGroup)
                    .ThenInclude(group => group.VbmOrganization)
                    .Include(group => group.VbmServer)
                    .ThenInclude(server => server.VbmServerAsEntity)
                    .Include(rp => rp.VbmRestorePoint)
                    .ThenInclude(rp => rp.VbmRepository)
                    .ThenInclude(repo => repo.Entity)
                    .Include(rp => rp.VbmRestorePoint!)
                    .ThenInclude(rp => rp!.VbmJob)
                    .Include(rp => rp.VbmRestorePoint!)
                    .ThenInclude(rp => rp!.VbmCopyJob)
                    .Where(rp => rp.DeleteTime == null &&
                                 rp.VbmGroup != null &&
                                 rp.VbmGroup.ObjectId == groupUid &&
                                 rp.VbmGroup.OrganizationId == organizationUid)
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
        
        /// <summary>
        /// Pages every site in all organizations that has at least one non-deleted restore-point
        /// link. Unlike the group methods, it takes no organization or site filter and runs no
        /// existence checks.
        /// </summary>
        public async Task<IPage<Vb365ProtectedSiteInfo, object>> GetAllVb365ProtectedSitesAsync(SortAndFindQuery? query = null)
        {
            await using (var context = new ReporterDbContext())
            {
                // LastProtectedDate looks only at non-deleted links and takes their newest
                // BackupTime. For links at 09:00 (deleted) and 08:00, the result is 08:00.
                // IsCloud, IsPersonal and IsAvailable map null to false.
                return await context.VbmSite
                    .AsNoTracking()
                    .Include(site => site.VbmOrganization)
                    .Include(site => site.VbmServer)
                    .ThenInclude(server => server.VbmServerAsEntity)
                    .Include(site => site.VbmSiteRestorePoints!)
                    .ThenInclude(rp => rp.VbmRestorePoint)
                    .Where(site => site.VbmSiteRestorePoints.Any(rp => rp.DeleteTime == null) && VbmLicenseBehaviourHelper.LicenseSet.Contains(site.VbmServer.LicenseBehaviour))
                    .Select(site => new Vb365ProtectedSiteInfo
                    {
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
                        LastProtectedDate = site.VbmSiteRestorePoints.Where(rp => rp.DeleteTime == null).Select(rp => rp.VbmRestorePoint.BackupTime).OrderByDescending(date => date).FirstOrDefault()
                    })
                    .ToPageWithSelectAsync(query);
            }
        }
    }
}
