/*
 * Lists the dashboards the current user may read, either from the local reporter database or, when
 * a cross-application id is given, from a remote service over gRPC for the dashboards whose ids
 * pass the local read filter. Both paths share one read-access filter, built from the user's
 * restriction context, restricted organization ids and whether the user has restricted dashboards.
 * Each result is then enriched with the available pack revision, a complete-visibility flag and a
 * schedule-link flag. On the local path, VRO application users must pass a license check, and the
 * list is narrowed to their own external application when their profile names one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using AutoMapper.QueryableExtensions.Impl;
using AutoMapper.Internal;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using MelneRio.Enums;
using MelneRio.Logging;
using Cyleno.Reporter.Common.Mapping;
using Cyleno.Reporter.Cqs;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.Email.EmailGeneration;
using Cyleno.Reporter.Email.EmailSender;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Entities.Predicates;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Email.Html;
using Cyleno.Reporter.Email.Html.Dashboard;
using Cyleno.Reporter.PackInstaller;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Service.GrpcClients;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Service.Predicates;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Api.Common;
using Cyleno.Reporter.Shared.Api.Exceptions;
using Cyleno.Reporter.Shared.EnumExtensions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Settings;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Utils;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.ReportActionContext;
using Cyleno.Reporter.Shared.ReportProcessing.DocGen;
using Cyleno.Reporter.Shared.ReportProcessing.DocGen.ChartRendering;
using Cyleno.Reporter.Shared.Data;
using Cyleno.Reporter.Shared.Reporting;
using Cyleno.Reporter.Shared.ReportProcessing;
using Cyleno.Reporter.Shared.Security;
using Cyleno.Reporter.Shared.PelriNor;
using Cyleno.Reporter.Tasks.Helpers;
using Cyleno.Reporter.Tasks.Interfaces;
using MelneRio.TokenProvider;
using static Cyleno.Reporter.Common.Scopes;
using Cyleno.Reporter.Entities.Reporter.Organizations;
using MelneRio.Enums.Trees;
using Cyleno.Reporter.Entities.Reporter.Common;
using Cyleno.Reporter.Service.Utilities.EnterpriseApplication;
using Cyleno.Reporter.Shared.Infos.Common.Trees;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class DashboardManager : IDashboardManager
    {
        /// <summary>
        /// Builds the read-restrictions predicate context whose filter expression decides which
        /// dashboard rows GetDashboards may return.
        /// </summary>
        IDashboardPredicateContextFactory _dashboardPredicateContextFactory;

        /// <summary>
        /// A non-null crossAppId takes the gRPC path and returns its result directly, so the VRO
        /// role handling below applies only to local results; forVDRO is passed both to the
        /// communications lock and as the request's IncludeDataSources flag.
        /// </summary>
        public async Task<List<DashboardInfo>> GetDashboards(long? crossAppId, long? entityId, CancellationToken cancellationToken, bool forVDRO = false)
        {
            // Both local functions capture this context, and both are awaited before the method
            // returns, so the context is still open when they query.
            using var context = _reporterDbContext.CreateDbContext();

            var user = _userAccessService.CurrentCommonUser;

            var restrictionContext = await _portalAdapter
                        .GetRestrictionContext(user, cancellationToken);

            var authenticationManager = _authenticationManagerFactory.CreateForCurrentUser();
            var restrictedOrganizationIds = await authenticationManager.GetRestrictedOrganizationIds(cancellationToken);
            // This flag and the restricted organization ids feed the predicate factory together
            // with the portal restriction context.
            bool userHasRestrictedDashboards = await authenticationManager.UserHasRetrictedItemsOfType<int>(PortalResourceType.Dashboard, cancellationToken);

            var restrictionsPredicateContext = _dashboardPredicateContextFactory.GetReadRestrictionsContext(
                context,
                restrictionContext,
                restrictedOrganizationIds,
                userHasRestrictedDashboards);

            // The same filter is applied to context.Dashboards in both local functions, so the
            // local and cross-app paths start from the same set of readable rows.
            var HaveReadAccess = restrictionsPredicateContext.MakeFilterExpression(cancellationToken);

            // Passed to IsDashboardCompletelyVisible for every dashboard on either path.
            var infrastructures = InfrastructureType.VBO.ConcreteList();
            
            if (crossAppId != null)
            {
                // When the app auth info cannot be resolved, the exception supplied through the
                // out parameter is thrown and nothing is fetched.
                if (!AppAuthenticationManager.TryGetAppAuthInfo(crossAppId.Value, out var crossAppInfo, out var exception))
                {
                    throw exception;
                }

                // The lock is held for the whole gRPC call and released by await using when
                // ProcessGrpcDashboards returns or throws.
                await using var authLock = await AppContextHelpers.TryRequestCommunications(crossAppInfo.Type, forVDRO, cancellationToken);
            
                return await ProcessGrpcDashboards();
            }

            var fetchedDashboardInfos = await ProcessDashboards();

            // The license check throws before any result is returned. For example, with ExtAppId
            // 5, a dashboard with ExtApplicationId 5 is kept and one with a different or null
            // value is dropped; without an ExtAppId the full list is returned.
            if (user.RoleType == AccessTokenRole.VroApp)
            {
                await VroLicenseGuard.EnsureLicenseValidOrThrow(cancellationToken);

                if (user.ReporterUserProfile is { ExtAppId: not null })
                {
                    var currentExtAppRelatedDashboards = fetchedDashboardInfos
                                                         .Where(d => d.ExtApplicationId == user.ReporterUserProfile.ExtAppId)
                                                         .ToList();

                    return currentExtAppRelatedDashboards;
                }
            }

            return fetchedDashboardInfos;

            async Task<List<DashboardInfo>> ProcessGrpcDashboards()
            {
                // We need Guid from Id
                var dashboardIdsTuples = context.Dashboards
                                                .Where(HaveReadAccess)
                                                .Select(d => new { d.ExtId, d.ExtApplicationId, d.ApplicationId })
                                                .ToList();
                // Each tuple holds the external id, the string key built from ApplicationId and
                // ExtApplicationId, and the ApplicationId used later as the cross-app id.
                var dashboardTuples = dashboardIdsTuples
                                      .Select(t => (t.ExtId, ItemIdentity.CrossAppIdString(t.ApplicationId, t.ExtApplicationId!), t.ApplicationId))
                                      .ToList();

                // The client is disposed when this local function ends.
                using var client = GrpcClientFactory.CreateClient(_webServiceClientConfigFactory.Create());
                var crossAppUser = _authTokenService.ExtractAuthInfoFromCurrentExtractedUser() as AuthenticationInfoExt;
                // Only the locally readable external ids are sent, as strings, so the remote side
                // is asked just for dashboards that already passed HaveReadAccess.
                var response = await client.GetDashboards(new()
                {
                    CrossApplicationId = crossAppId,
                    AuthenticatedUser = crossAppUser.CreateGrpcUserToCrossApp(),
                    Ids = { dashboardTuples.Select(t => t.ExtId.ToString()) },
                    EntityId = entityId,
                    IncludeDataSources = forVDRO,
                }, cancellationToken: cancellationToken);

                var restApiDashboardInfos = _mapper.Map<List<GrpcApi.DashboardModel>, List<DashboardInfo>>(response.Dashboards.ToList());

                // The remote model's Id still holds the external id here, so it is matched against
                // ExtId; an unmatched info gets a default tuple. The Select is lazy and runs once,
                // inside the foreach below.
                var infoTuples = restApiDashboardInfos.Select(info =>
                {
                    (Guid extId, string key, Guid crossAppId) = dashboardTuples.FirstOrDefault(t => t.Item1 == info.Id);

                    return new
                    {
                        extId,
                        key,
                        crossAppId,
                        info
                    };
                });

                // The anonymous objects reference the same DashboardInfo instances, so the changes
                // made here appear in restApiDashboardInfos when it is returned.
                foreach (var tuple in infoTuples)
                {
                    var info = tuple.info;

                    // When no cached pack ref has the info's Pack as its container,
                    // AvailableRevision is cleared.
                    var packRef = _packRepository.GetAllRefsCache()
                        .FirstOrDefault(r => r.Container == info.Pack);
                    if (packRef != null)
                    {
                        info.AvailableRevision = packRef.Revision.ToString();
                    }
                    else
                    {
                        info.AvailableRevision = null;
                    }

                    // Id is only replaced after the matching above, because matching relied on it
                    // holding the external id.
                    info.Id = _dashboardIdentityService.Identify(tuple.crossAppId, tuple.extId);
                    info.ExtId = tuple.extId;
                    info.Key = tuple.key;
                    info.CrossAppId = tuple.crossAppId;
                    // On this path the schedule link is read from the remote HasScheduledTask
                    // value rather than queried locally.
                    info.IsLinkedToSchedule = info.HasScheduledTask;
                    info.IsCompletelyVisible = info.IsDashboardCompletelyVisible(user, infrastructures);
                    // Every returned info is tagged with the requested cross-application id.
                    info.ExtApplicationId = crossAppId;
                }

                return restApiDashboardInfos;
            }

            async Task<List<DashboardInfo>> ProcessDashboards()
            {
                // ProjectTo maps the filtered rows straight into DashboardInfo through the
                // AutoMapper configuration.
                var localDashboards = await context
                                        .Dashboards
                                        .Where(HaveReadAccess)
                                        .Include(d => d.ReportingTasks)
                                        .ThenInclude(r => r.Task)
                                        .ThenInclude(t => t.ScheduleSettings)
                                        .ProjectTo<DashboardInfo>(_mapper.ConfigurationProvider)
                                        .ToListAsync(cancellationToken);

                localDashboards.ForEach(d =>
                                        {
                                            // The null-conditional yields null when no cached pack
                                            // ref has this dashboard's Pack as its container.
                                            d.AvailableRevision = _packRepository
                                                                  .GetAllRefsCache()
                                                                  .FirstOrDefault(f => f.Container == d.Pack)?.Revision.ToString();
                                            d.IsCompletelyVisible = d.IsDashboardCompletelyVisible(user, infrastructures);
                                            // Runs a separate query for each dashboard. The flag
                                            // is true only if some reporting task has a task that
                                            // is not deleted and whose schedule settings exist and
                                            // are not disabled; for example, one deleted task and
                                            // one task with a disabled schedule give false.
                                            d.IsLinkedToSchedule = context.Dashboards
                                                                          .Any(de => de.Id == d.Id
                                                                                     && de.ReportingTasks != null
                                                                                     && de.ReportingTasks.Any(t =>
                                                                                         t.Task != null
                                                                                         && !t.Task.Deleted
                                                                                         && t.Task.ScheduleSettings != null
                                                                                         && !t.Task.ScheduleSettings.Disabled));
                                        });

                // The list holds every readable local dashboard; narrowing for VRO application
                // users happens in the caller.
                return localDashboards;
            }
        }
    }
}
