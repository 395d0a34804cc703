/*
 * Part of DashboardManager: builds a paged list of the dashboards the calling user may see, and
 * maps a monitor object id to a reporter object id. The list method loads undeleted, non-built-in
 * dashboards with their image, public access and task links, filtered by the infrastructure types
 * the resource repository reports. It then applies the user's access criteria in memory and
 * projects to DashboardInfo with AutoMapper. Each item is filled with restriction and star data
 * from repositories, after which the call is audited and the result paged. The helper returns null
 * when no enabled object matches.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using System.Threading;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class DashboardManager : IDashboardManager
    {
        public async Task<IPage<DashboardInfo, object>> GetFilteredList(UserIdentity identity, SortAndFindQuery query, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();

            // We need to consider user restrictions
            var userId = identity.UserId ?? throw new InvalidOperationException("User Id not found");
            // The user with roles is needed by GetDashboardAccessCriteria further down.
            var user = await DashboardManager.GetUserWithRoles(context, userId);
            var infrastructures = await resourceRepository.GetInfrastructureTypesAsync(cancel);
            // Dashboards with no Infrastructure become -1 and are kept, as are negative values and
            // Unknown. For example, null becomes -1, -1 < 0, so the dashboard stays; any other
            // value must appear in the infrastructures list.
            var dashboards = await context.Dashboards
                                          .AsNoTracking()
                                          .Include(d => d.DashboardImage)
                                          .Include(d => d.PublicAccess)
                                          .Include(d => d.ReportingTasks)
                                          .ThenInclude(d => d.Task)
                                          .Where(d => d.Deleted == null &&
                                                      d.IsBuiltIn == false &&
                                                      (((int?)d.Infrastructure ?? -1) < 0 ||
                                                       d.Infrastructure == InfrastructureType.Unknown ||
                                                       infrastructures.Contains((InfrastructureType)d.Infrastructure)))
                                          .ToListAsync(cancel);

            // Access filtering runs on the loaded list, not in SQL; AsQueryable lets ProjectTo
            // work over the in-memory objects.
            var list = dashboards.Where(GetDashboardAccessCriteria(user))
                                 .AsQueryable()
                                 .ProjectTo<DashboardInfo>(Mapper.ConfigurationProvider)
                                 .ToList();

            // Each dashboard costs two awaited repository calls, run one after another, so time
            // grows with the list length.
            foreach (var dashboard in list)
            {
                // Convert 'null' icon id to 'Default' dashboard icon id
                dashboard.Icon ??= DefaultDashboardIconId;

                var restrictionsInfo = await dashboardRepository.GetDashboardRestrictionsInfoAsync(dashboard.DashboardId, cancel);
                dashboard.RestrictionType = restrictionsInfo.RestrictionType;
                dashboard.SchedulingAvailable = restrictionsInfo.SchedulingAvailable;
                dashboard.Starred = await dashboardStarRepository.IsDashboardStarred(dashboard.DashboardId, identity, cancel);
            }

            // The audit entry is written once per call, before paging, whatever the page size.
            auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET dashboards\" was executed.", null);

            // Sorting, finding and paging run in memory over the enriched list, so fields set in
            // the loop above, such as Starred, are present when the query is applied.
            return await list.AsQueryable().ToPageWithSelectAsync(query, cancel);
        }

        /// <returns>Null if no Object exists</returns>
        private async Task<int?> GetObjectIdFromDeactivatedMonitorObjectId(long? monitorObjectId, ReporterDbContext context, CancellationToken cancel)
        {
            // A null id returns at once without querying the context.
            if (monitorObjectId == null)
            {
                return null;
            }

            // Note because of the removal of deleted and disabled monitor objects,
            // there might be multiple Objects representing the same monitor object!
            var reporterObjectMappings = await context.ReporterMonitorMappings
                                                      .AsNoTracking()
                                                      .Where(m => m.MonitorObjectId == monitorObjectId)
                                                      .Select(o => o.ReporterObjectId)
                                                      .ToArrayAsync(cancel);

            // Only objects whose DeletionId is -1 count as enabled. There is no OrderBy, so when
            // several mapped objects qualify, which one is returned is not fixed.
            var enabledObject = await context.Objects
                                             .AsNoTracking()
                .Where(o => reporterObjectMappings.Contains(o.Id) && o.DeletionId == -1)
                                             .FirstOrDefaultAsync(cancel);

            // Could be null!
            return enabledObject?.Id;
        }
    }
}
