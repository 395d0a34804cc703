using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.StructuredLogging;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Microsoft.EntityFrameworkCore;
using Nito.AsyncEx;
using SelvoVio;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Dashboards (reporter.Dashboard) and their widgets: instances of the widget packs' templates with
    /// parameter values and a place in each layout of the dashboard. Deleting marks a row deleted. The
    /// built-in dashboards of an external application are made from the packs' templates that
    /// DashboardsConstants names. A dashboard's direct link is a public-access user of its own with a
    /// token; its widgets' data are refreshed by the data source schedules, told of each widget added,
    /// changed and removed.
    /// </summary>
    public partial class DashboardManager : IDashboardManager
    {
        /// <summary>Creation, cloning and deletion of dashboards take turns (names stay unique, positions in order).</summary>
        private static readonly AsyncLock DashboardCreationLock = new();

        /// <summary>
        /// A widget parameter whose type has this Behavior, compared ignoring case, gets the backup
        /// server's object in CreateCrossAppDashboards. Object 42 gives the value
        /// "&lt;root&gt;&lt;id&gt;42&lt;/id&gt;&lt;/root&gt;". Other parameters keep the template
        /// default, or an empty string.
        /// </summary>
        private const string BackupVIBehavior = "BackupVITree";

        private readonly ILicenseInformationService _permissionsCalculator;
        private readonly IAuditService _auditService;
        private readonly IAccessTokenProvider _accessTokenProvider;
        private readonly INotificationService _notifier;
        private readonly IDatasourceScheduleService _widgetService;
        private readonly IUserProfileService _userProfileService;
        private readonly IGlobalSearchManager _searchIndexer;
        private readonly IScheduler _scheduler;

        public DashboardManager(ILicenseInformationService licenseService, IAuditService auditService, IAccessTokenProvider accessTokenProvider,
            INotificationService notifier, IDatasourceScheduleService widgetService, IUserProfileService userProfileService,
            IGlobalSearchManager searchIndexer, IScheduler scheduler)
        {
            _permissionsCalculator = licenseService;
            _auditService = auditService;
            _accessTokenProvider = accessTokenProvider;
            _notifier = notifier;
            _widgetService = widgetService;
            _userProfileService = userProfileService;
            _searchIndexer = searchIndexer;
            _scheduler = scheduler;
        }

        #region Dashboards

        /// <summary>
        /// The built-in dashboard of that name not owned by an external application comes first
        /// (false sorts before true), then the lowest id. App-owned copies are used only when there
        /// is no such one.
        /// </summary>
        public async Task<DataProtectionDashboardInfo> GetDataProtectionDashboardId()
        {
            await using var context = new ReporterDbContext();
            var dashboard = await context.Dashboards.AsNoTracking()
                                .Include(d => d.DashboardWidgets).ThenInclude(w => w.ExtensionItemWidget)
                                .Where(d => d.Deleted == null && d.IsBuiltIn && d.Name == DashboardsConstants.DataPlatformDashboardName)
                                .OrderBy(d => d.ExtApplicationId != null).ThenBy(d => d.Id)
                                .FirstOrDefaultAsync()
                            ?? throw new ObjectNotFoundException($"Dashboard \"{DashboardsConstants.DataPlatformDashboardName}\" not found");

            // Live widgets are matched by template name, ignoring case. A widget not found gives
            // id 0, not an error.
            int WidgetId(string name) => dashboard.DashboardWidgets
                .FirstOrDefault(w => w.Deleted == null && string.Equals(w.ExtensionItemWidget?.Name, name, StringComparison.OrdinalIgnoreCase))?.Id ?? 0;

            return new DataProtectionDashboardInfo
            {
                DashboardId = dashboard.Id,
                DataPlatformScoresWidgetId = WidgetId(DashboardsConstants.DataPlatformScoresWidgetId),
                RansomwareIntelligentDetectionsWidgetId = WidgetId(DashboardsConstants.RansomwareIntelligentDetectionsWidgetId),
                RestorePointObjrctiveAnomaliesWidgetId = WidgetId(DashboardsConstants.RestorePointObjectiveAnomaliesWidgetId),
                SlaSuccessComplianceHeatmapWidgetId = WidgetId(DashboardsConstants.SlaSuccessComplianceHeatmapWidgetId)
            };
        }

        public async Task<IPage<DashboardInfo, object>> GetDashboards(UserIdentity identity, CancellationToken cancel, SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();
            // An identity without a user id is looked up as id 0, and a user not found is an
            // error.
            var user = await GetUserContext(identity.UserId ?? 0, context, cancel);
            // With no ExtAppUid, or one no application has, extAppId stays null, and the list is
            // of the dashboards not owned by any application.
            var extAppId = identity.ExtAppUid == null
                ? null
                : await context.ExtAppAuth.Where(a => a.CrossAppUid == identity.ExtAppUid).Select(a => (long?)a.ExtAppId).FirstOrDefaultAsync(cancel);

            // PermissionChecker runs in memory, so all live dashboards of that scope are loaded,
            // ordered by position, before the permission filter.
            var dashboards = (await DashboardsQuery(context).Where(d => d.ExtApplicationId == extAppId).OrderBy(d => d.Position).ToListAsync(cancel))
                .Where(d => PermissionChecker.CanGetDashboard(user, d))
                .ToList();
            var infos = new List<DashboardInfo>();
            foreach (var dashboard in dashboards)
            {
                infos.Add(await Fill(new DashboardInfo(), dashboard, identity, cancel));
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET dashboards\" was executed.");
            // Sorting, filtering and paging run on the filled infos, so they see Starred and the
            // restriction fields. Counts are of permitted dashboards only.
            return await infos.AsQueryable().ToPageWithSelectAsync(query, cancel);
        }

        public async Task<DashboardDetailsInfo> GetDashboard(int dashboardId, int? sharedDashboardId, UserIdentity identity, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, cancel);
            var user = await GetUserContext(identity.UserId ?? 0, context, cancel);
            await ThrowIfNoReadAccess(dashboard, user, sharedDashboardId, true);

            var license = await _permissionsCalculator.GetLicenseInfo(cancel);
            // Dashboard viewers get only the widgets whose extension item has Sidvisibility set to
            // true; a null counts as not visible.
            var widgets = await WidgetsQuery(context)
                .Where(w => w.DashboardId == dashboardId && (user.RoleType != AccessTokenRole.DashboardViewer || w.ExtensionItemWidget.ExtensionItem.Sidvisibility == true))
                .ToListAsync(cancel);
            var details = await Fill(new DashboardDetailsInfo(), dashboard, identity, cancel);
            details.DashboardWidgets = widgets.Select(w => WidgetInfo(new WidgetInfo(), w, license.LicenseType)).ToList();
            // This reads the whole task session table, not this dashboard's. Any ended session,
            // other than those that failed without starting, makes collection ready.
            details.CollectionReady = await context.TaskSessions.AnyAsync(s => s.EndDate != null && s.Status != ScheduleSessionStatus.FailedWithoutStart, cancel);

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET dashboard\" was executed for the dashboard \"{dashboard.Name}\".");
            return details;
        }

        public async Task UpdateDashboardsPositions(PatchDashboardPositionsRequest updateParameters, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            var ids = updateParameters.Positions.Select(p => p.DashboardId).ToList();
            // Deleted dashboards count as missing, and only the first missing id is named.
            var dashboards = await context.Dashboards.Where(d => ids.Contains(d.Id) && d.Deleted == null).ToListAsync();
            var missing = ids.Except(dashboards.Select(d => d.Id)).ToList();
            if (missing.Count > 0)
            {
                throw new ObjectNotFoundException($"Dashboard with ID \"{missing[0]}\" not found");
            }

            // A denial on any dashboard throws before the save, so either all positions change or
            // none do. With an id listed twice, the last position wins; positions are stored as
            // given.
            foreach (var position in updateParameters.Positions)
            {
                var dashboard = dashboards.Single(d => d.Id == position.DashboardId);
                ThrowIfNoWriteAccess(dashboard, user);
                dashboard.Position = position.Position;
            }

            await context.SaveChangesAsync();
            _auditService.ReportAdminAction(AuditSource.GetSource(), "Positions of the dashboards were changed.", nameof(UpdateDashboardsPositions));
            await _notifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Update);
        }

        public async Task<DashboardInfo> CreateDashboard(DashboardCreateRequest createParameters, UserIdentity identity, CancellationToken cancel)
        {
            // A dashboard needs an owner, so creation without a user id is refused.
            var userId = identity.UserId ?? throw new InvalidOperationException("User Id not found");
            Dashboard dashboard;
            // Everything from the license check to the insert runs under the lock. Auditing, the
            // star and the notifications follow after it.
            using (await DashboardCreationLock.LockAsync())
            {
                await using var context = new ReporterDbContext();
                await ThrowIfCreationNotLicensed(cancel);
                await ThrowIfNameTaken(context, createParameters.Name, null);
                var user = await GetUserWithRoles(context, userId);
                dashboard = new Dashboard
                {
                    Name = createParameters.Name,
                    Description = createParameters.Description ?? string.Empty,
                    Author = user.Name,
                    UserId = user.Id,
                    LayoutDefault = createParameters.LayoutDefault,
                    Position = await GetDashboardLastPosition(context),
                    DashboardImageId = GetDefaultDashboardIconId(),
                    DashboardColor = DashboardsConstants.DefaultDashboardColor
                };
                context.Dashboards.Add(dashboard);
                await context.SaveChangesAsync(cancel);
            }

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was created.", new AuditChangesCollection(dashboard.Name, dashboard.Id.ToString())
                .TrackSettingChange(nameof(dashboard.Name), null, dashboard.Name)
                .TrackSettingChange(nameof(dashboard.Description), null, dashboard.Description)
                .TrackSettingChange(nameof(dashboard.Author), null, dashboard.Author));
            return await AfterCreate(dashboard.Id, createParameters.Starred, identity, cancel);
        }

        /// <summary>
        /// The built-in dashboards of an external application, each from the templates of one pack (a backup
        /// server gets the set for backup servers, other applications that for the data-resilience UI); a
        /// backup scope parameter of the widgets is set to the backup server's object.
        /// </summary>
        public async Task<List<DashboardInfo>> CreateCrossAppDashboards(long crossAppId, long? entityId, bool forVDRO, CancellationToken cancellationToken)
        {
            var created = new List<int>();
            using (await DashboardCreationLock.LockAsync())
            {
                await using var context = new ReporterDbContext();
                int? reporterObjectId = null;
                if (entityId != null)
                {
                    // An entity may map to several reporter objects. The first one with DeletionId
                    // -1 is used, and finding none is an error.
                    var mapped = await context.ReporterMonitorMappings.AsNoTracking().Where(m => m.MonitorObjectId == entityId).Select(m => m.ReporterObjectId).ToListAsync(cancellationToken);
                    reporterObjectId = await context.Objects.AsNoTracking().Where(o => mapped.Contains(o.Id) && o.DeletionId == -1).Select(o => (int?)o.Id).FirstOrDefaultAsync(cancellationToken)
                                       ?? throw new ObjectNotFoundException($"Cannot find mappings for \"{entityId}\"");
                }

                var app = await context.ExtAppAuth.AsNoTracking().Include(a => a.Dashboards)
                              .FirstOrDefaultAsync(a => a.ExtAppId == crossAppId && a.DeleteTime == null, cancellationToken)
                          ?? throw new ObjectNotFoundException($"Cannot find application with ID \"{crossAppId}\"");
                // Only live dashboards count, so an application whose dashboards were all deleted
                // can get them again.
                if (app.Dashboards.Any(d => d.Deleted == null))
                {
                    throw new ObjectAlreadyExistException($"Dashboard with application ID \"{crossAppId}\" already exists");
                }

                // The set for backup servers is taken only when forVDRO is false and an entity id
                // above 0 was given. Anything else, including no entity, gets the data-resilience
                // set.
                var set = !forVDRO && (entityId ?? 0) > 0 ? DashboardsConstants.CrossAppDashboardsForVBR : DashboardsConstants.CrossAppDashboardsForVDRO;
                foreach (var (moduleUid, name, widgetNames) in set)
                {
                    // Templates are read straight from the pack, not through FindWidgetTemplate,
                    // so built-in packs may be used here.
                    var templates = await context.ExtensionItemWidgets.AsNoTracking()
                        .Include(w => w.ExtensionItem).ThenInclude(i => i.ExtensionItemParameters).ThenInclude(p => p.ExtensionParameterType)
                        .Where(w => w.ExtensionItem.ExtensionModule.Uid == moduleUid)
                        .ToListAsync(cancellationToken);
                    // Templates missing from the pack are skipped; the dashboard is made with the others.
                    var widgets = widgetNames
                        .Select(n => templates.FirstOrDefault(t => string.Equals(t.Name, n, StringComparison.OrdinalIgnoreCase)))
                        .Where(t => t != null)
                        .Select(t => CreateDashboardWidget(t, reporterObjectId))
                        .ToList();
                    // No owner or position is set. IsBuiltIn keeps these out of name, widget,
                    // clone and sharing changes, and ExtApplicationId lets DeleteDashboard remove
                    // them and keeps them out of the name check.
                    var dashboard = new Dashboard
                    {
                        Name = name,
                        ExtApplicationId = crossAppId,
                        Description = string.Empty,
                        Author = string.Empty,
                        DashboardWidgets = widgets,
                        LayoutDefault = DashboardLayoutType.TwoColumn,
                        IsSystem = true,
                        IsBuiltIn = true
                    };
                    context.Dashboards.Add(dashboard);
                    // This first save gives the widgets their ids, which the layouts and audit
                    // events below need.
                    await context.SaveChangesAsync(cancellationToken);

                    // Two columns, widgets side by side; the heatmap pack's widgets take two rows.
                    var height = moduleUid == DashboardsConstants.BackupHeatmapModuleUid ? 2 : 1;
                    var index = 0;
                    foreach (var widget in dashboard.DashboardWidgets)
                    {
                        // Every layout type gets the same place: two columns, with widgets in
                        // reading order. With the heatmap's height of 2, widget 0 sits at (0,0), 1
                        // at (1,0), 2 at (0,2) and 3 at (1,2), because index / 2 is integer
                        // division done before the multiply.
                        context.DashboardWidgetLayouts.AddRange(Enum.GetValues<DashboardLayoutType>().Select(type => new DashboardWidgetLayout
                        {
                            WidgetId = widget.Id, LayoutType = type, X = index % 2, Y = index / 2 * height, Width = 1, Height = height
                        }));
                        context.AuditWidgetsEvents.Add(WidgetEvent(widget, templates.First(t => t.Id == widget.ExtensionItemWidgetId), WidgetsEventType.Create, null));
                        index++;
                    }

                    // A second save stores the layouts and events. Each dashboard is saved on its
                    // own, so a failure on a later one leaves the ones before it in place.
                    await context.SaveChangesAsync(cancellationToken);
                    foreach (var widget in dashboard.DashboardWidgets)
                    {
                        // The schedules are told only after the widgets are saved, and here this
                        // still happens under the lock.
                        await _widgetService.AddWidget(widget.Id);
                    }

                    _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was created.",
                        new AuditChangesCollection(dashboard.Name, dashboard.Id.ToString()).TrackSettingChange(nameof(dashboard.Name), null, dashboard.Name));
                    created.Add(dashboard.Id);
                }
            }

            // A new context is used after the lock is released. With no identity, Fill reports
            // these dashboards unstarred.
            await using var readContext = new ReporterDbContext();
            var infos = new List<DashboardInfo>();
            foreach (var id in created)
            {
                infos.Add(await Fill(new DashboardInfo(), await FindDashboard(readContext, id, cancellationToken), null, cancellationToken));
            }

            return infos;
        }

        public async Task<CheckNameResult> CheckDashboardName(CheckNameRequest request)
        {
            await using var context = new ReporterDbContext();
            return await NameTaken(context, request.Name, null) ? CheckNameResult.AlreadyExistsResult(request.Name) : CheckNameResult.SuccessResult();
        }

        public async Task<RestrictionsInfo> GetDashboardRestrictions(int dashboardId, int? sharedDashboardId, int userId, CancellationToken cancellationTokens)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, cancellationTokens);
            await ThrowIfNoReadAccess(dashboard, await GetUserContext(userId, context, cancellationTokens), sharedDashboardId, true);
            return await _permissionsCalculator.GetDashboardRestrictionsInfoAsync(dashboardId, cancellationTokens);
        }

        public async Task<DashboardInfo> UpdateDashboard(int dashboardId, DashboardPatchRequest updateParameters, UserIdentity identity, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, cancel);
            var user = await GetUserWithRoles(context, identity.UserId ?? 0);
            var changes = new AuditChangesCollection(dashboard.Name, dashboard.Id.ToString());
            // An empty name counts as no name, but an empty description is a change that clears
            // it. Either one needs write access and a dashboard that is not built in.
            if (!string.IsNullOrEmpty(updateParameters.Name) || updateParameters.Description != null)
            {
                if (dashboard.IsBuiltIn)
                {
                    throw new BadRequestException("Unable to perform this operation to embedded dashboard");
                }

                ThrowIfNoWriteAccess(dashboard, user);
            }
            else
            {
                // The layout and the star are the user's own view of a dashboard it may read.
                await ThrowIfNoReadAccess(dashboard, Context(user), null, true);
            }

            if (!string.IsNullOrEmpty(updateParameters.Name) && updateParameters.Name != dashboard.Name)
            {
                // The dashboard's own id is left out of the check, so a rename that only changes
                // letter case passes.
                await ThrowIfNameTaken(context, updateParameters.Name, dashboard.Id);
                changes.TrackSettingChange(nameof(dashboard.Name), dashboard.Name, updateParameters.Name);
                dashboard.Name = updateParameters.Name;
            }

            if (updateParameters.Description != null)
            {
                changes.TrackSettingChange(nameof(dashboard.Description), dashboard.Description, updateParameters.Description);
                dashboard.Description = updateParameters.Description;
            }

            if (updateParameters.LayoutDefault != null)
            {
                changes.TrackSettingChange(nameof(dashboard.LayoutDefault), dashboard.LayoutDefault, updateParameters.LayoutDefault.Value);
                dashboard.LayoutDefault = updateParameters.LayoutDefault.Value;
            }

            await context.SaveChangesAsync(cancel);
            if (updateParameters.Starred != null)
            {
                // The star lives in the user profile and is saved after the dashboard, so a
                // failure there leaves the dashboard changes saved.
                await _userProfileService.SetDashboardStarred(dashboardId, updateParameters.Starred.Value, identity, cancel);
            }

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was edited.", changes);
            await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId);
            // Clearing the search index is started and not awaited.
            _searchIndexer.ClearIndexAsync().Forget();
            return await Fill(new DashboardInfo(), dashboard, identity, cancel);
        }

        public async Task<DashboardInfo> CloneDashboard(int dashboardId, DashboardCreateRequest cloneParameters, UserIdentity identity, CancellationToken cancel)
        {
            var userId = identity.UserId ?? throw new InvalidOperationException("User Id not found");
            Dashboard clone;
            using (await DashboardCreationLock.LockAsync())
            {
                await using var context = new ReporterDbContext();
                await ThrowIfCreationNotLicensed(cancel);
                await ThrowIfNameTaken(context, cloneParameters.Name, null);
                var source = await FindDashboard(context, dashboardId, cancel);
                if (source.IsBuiltIn)
                {
                    throw new BadRequestException("Unable to perform this operation to embedded dashboard");
                }

                var user = await GetUserWithRoles(context, userId);
                if (!PermissionChecker.CanCloneDashboard(Context(user), source))
                {
                    throw new AccessDeniedException($"You do not have permissions to clone dashboard with ID \"{source.Id}\"");
                }

                // These rows are read untracked. The clone below gets new parameter and layout
                // rows built from them, owned by the cloning user.
                var widgets = await WidgetsQuery(context).AsNoTracking().Where(w => w.DashboardId == dashboardId).ToListAsync(cancel);
                // The request's LayoutDefault is used only when it is above Default; otherwise the
                // source's is kept.
                clone = new Dashboard
                {
                    Name = cloneParameters.Name,
                    Description = cloneParameters.Description ?? string.Empty,
                    Author = user.Name,
                    UserId = userId,
                    LayoutDefault = cloneParameters.LayoutDefault > DashboardLayoutType.Default ? cloneParameters.LayoutDefault : source.LayoutDefault,
                    Position = await GetDashboardLastPosition(context),
                    DashboardImageId = source.DashboardImageId,
                    DashboardImageHoverId = source.DashboardImageHoverId,
                    DashboardColor = source.DashboardColor,
                    Infrastructure = source.Infrastructure,
                    Sidvisibility = source.Sidvisibility,
                    DashboardWidgets = widgets.Select(w => new DashboardWidget
                    {
                        Caption = w.Caption,
                        ExtensionItemWidgetId = w.ExtensionItemWidgetId,
                        UserId = userId,
                        DashboardWidgetParameterValues = w.DashboardWidgetParameterValues
                            .Select(v => new DashboardWidgetParameterValue { ExtensionItemParameterId = v.ExtensionItemParameterId, Value = v.Value, AdditionalValue = v.AdditionalValue })
                            .ToList(),
                        DashboardWidgetLayouts = w.DashboardWidgetLayouts
                            .Select(l => new DashboardWidgetLayout { LayoutType = l.LayoutType, X = l.X, Y = l.Y, Width = l.Width, Height = l.Height })
                            .ToList()
                    }).ToList()
                };
                context.Dashboards.Add(clone);
                await context.SaveChangesAsync(cancel);
                foreach (var widget in clone.DashboardWidgets)
                {
                    // Matched by template id. When several widgets share a template, any match
                    // gives the same template.
                    context.AuditWidgetsEvents.Add(WidgetEvent(widget, widgets.First(w => w.ExtensionItemWidgetId == widget.ExtensionItemWidgetId).ExtensionItemWidget, WidgetsEventType.Create, userId));
                }

                await context.SaveChangesAsync(cancel);
                _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Dashboard \"{source.Name}\" was cloned.", new AuditChangesCollection(clone.Name, clone.Id.ToString())
                    .TrackSettingChange(nameof(clone.Name), null, clone.Name)
                    .TrackSettingChange(nameof(clone.Author), null, clone.Author));
            }

            // The schedules are told after the clone is saved and the lock is released.
            foreach (var widget in clone.DashboardWidgets)
            {
                await _widgetService.AddWidget(widget.Id);
            }

            return await AfterCreate(clone.Id, cloneParameters.Starred, identity, cancel);
        }

        public async Task DeleteDashboard(int dashboardId, int? userId)
        {
            using (await DashboardCreationLock.LockAsync())
            {
                await using var context = new ReporterDbContext();
                // With no user id there is no user, and ThrowIfNoWriteAccess lets the deletion
                // through.
                var user = userId == null ? null : await GetUserWithRoles(context, userId.Value);
                var dashboard = await context.Dashboards
                                    .Include(d => d.PublicAccess).ThenInclude(a => a.User)
                                    .Include(d => d.DashboardWidgets).ThenInclude(w => w.ExtensionItemWidget)
                                    .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId)
                                ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

                // A built-in dashboard goes only with its external application.
                if (dashboard.IsBuiltIn && dashboard.ExtApplicationId == null)
                {
                    throw new BadRequestException("Unable to perform this operation to embedded dashboard");
                }

                ThrowIfNoWriteAccess(dashboard, user);
                if (dashboard.PublicAccess != null)
                {
                    // The token is deleted in the token store before the database save, which
                    // comes at the end.
                    if (dashboard.PublicAccess.AccessTokenId is { } tokenId)
                    {
                        await _accessTokenProvider.DeleteToken(tokenId);
                    }

                    if (dashboard.PublicAccess.User != null)
                    {
                        // The link's user is marked deleted rather than removed, while the access
                        // row itself is removed.
                        dashboard.PublicAccess.User.Deleted = DateTime.UtcNow;
                    }

                    context.DashboardPublicAccesses.Remove(dashboard.PublicAccess);
                }

                // Widgets are marked deleted, taken off the schedules and audited one by one.
                // Already deleted ones are skipped.
                foreach (var widget in dashboard.DashboardWidgets.Where(w => w.Deleted == null))
                {
                    widget.Deleted = DateTime.UtcNow;
                    await _widgetService.RemoveWidget(widget.Id);
                    context.AuditWidgetsEvents.Add(WidgetEvent(widget, widget.ExtensionItemWidget, WidgetsEventType.Delete, userId));
                }

                dashboard.Deleted = DateTime.UtcNow;
                // Live reporting tasks of this dashboard are marked deleted and handed to the
                // scheduler for removal.
                foreach (var task in await context.TasksReportingDashboard.Include(t => t.Task).Where(t => t.DashboardId == dashboardId && !t.Task.Deleted).ToListAsync())
                {
                    task.Task.Deleted = true;
                    task.Task.ModificationDate = DateTime.UtcNow;
                    await _scheduler.TryRemoveTask(task.TaskId);
                }

                await context.SaveChangesAsync();
                _auditService.ReportAdminAction(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was deleted.", nameof(DeleteDashboard));
            }

            // Restrictions, the notification and the search index are refreshed only after the
            // lock is released.
            await _permissionsCalculator.UpdateRestrictions(RestrictionObjectType.Dashboard);
            await _notifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Changed, dashboardId);
            _searchIndexer.ClearIndexAsync().Forget();
        }

        #endregion

        #region Widgets

        public async Task<WidgetDetailsInfo> GetDashboardWidgetDetails(int dashboardId, int widgetId, int? sharedDashboardId, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, cancellationToken);
            await ThrowIfNoReadAccess(dashboard, await GetUserContext(userId, context, cancellationToken), sharedDashboardId, true);
            var widget = await FindWidget(context, dashboardId, widgetId, cancellationToken);

            _auditService.ReportDataAccess(AuditSource.GetSource(),
                $"Internal REST API method \"GET dashboard widget details\" was executed for the dashboard widget \"{widget.Caption}\" located at the dashboard \"{dashboard.Name}\".");
            return await WidgetDetails(widget, cancellationToken);
        }

        public async Task<WidgetDetailsInfo> CreateDashboardWidget(int dashboardId, WidgetCreateRequest request, int userId, CancellationToken cancellationToken)
        {
            // Layouts are checked before any database work. Null means every layout gets a
            // computed place.
            ThrowIfInvalidLayouts(request.Layouts);
            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            var dashboard = await WritableDashboard(context, dashboardId, user, cancellationToken);
            var template = await FindWidgetTemplate(context, request.WidgetTemplateId, cancellationToken);

            // An empty caption takes the template's display name. Built-in templates, and those of
            // deleted items or packs, were already refused by FindWidgetTemplate.
            var widget = new DashboardWidget
            {
                DashboardId = dashboardId,
                Caption = string.IsNullOrEmpty(request.Caption) ? template.DisplayName : request.Caption,
                ExtensionItemWidgetId = template.Id,
                UserId = userId,
                DashboardWidgetParameterValues = ParameterValues(template, request.Parameters, null),
                DashboardWidgetLayouts = await Layouts(context, dashboardId, template, request.Layouts, null)
            };
            context.DashboardWidgets.Add(widget);
            // The first save gives the widget its id, which the audit event stores.
            await context.SaveChangesAsync(cancellationToken);
            context.AuditWidgetsEvents.Add(WidgetEvent(widget, template, WidgetsEventType.Create, userId));
            await context.SaveChangesAsync(cancellationToken);

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Dashboard widget \"{widget.Caption}\" was created and added to the dashboard \"{dashboard.Name}\".", nameof(CreateDashboardWidget));
            await _widgetService.AddWidget(widget.Id);
            await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId);
            _searchIndexer.ClearIndexAsync().Forget();
            // The widget is read again through WidgetsQuery so the reply has the template's item,
            // pack, links and layouts filled.
            return await WidgetDetails(await FindWidget(context, dashboardId, widget.Id, cancellationToken), cancellationToken);
        }

        public async Task UpdateDashboardWidget(int dashboardId, int widgetId, WidgetUpdateRequest request, int userId, CancellationToken cancellationToken)
        {
            ThrowIfInvalidLayouts(request.Layouts);
            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            var dashboard = await WritableDashboard(context, dashboardId, user, cancellationToken);
            var widget = await FindWidget(context, dashboardId, widgetId, cancellationToken);
            // An unchanged template is the widget's loaded one, so FindWidgetTemplate's checks on
            // deleted and built-in packs run only when the template changes.
            var template = widget.ExtensionItemWidgetId == request.WidgetTemplateId
                ? widget.ExtensionItemWidget
                : await FindWidgetTemplate(context, request.WidgetTemplateId, cancellationToken);

            var changes = new AuditChangesCollection(widget.Caption, widget.Id.ToString());
            if (!string.IsNullOrEmpty(request.Caption) && request.Caption != widget.Caption)
            {
                changes.TrackSettingChange(nameof(widget.Caption), widget.Caption, request.Caption);
                widget.Caption = request.Caption;
            }

            if (template.Id != widget.ExtensionItemWidgetId)
            {
                changes.TrackSettingChange(nameof(widget.ExtensionItemWidget), widget.ExtensionItemWidget.Name, template.Name);
                // With a new template the old values are deleted outright and rebuilt from the
                // request and the new template's defaults. Nothing carries over.
                context.DashboardWidgetParameterValues.RemoveRange(widget.DashboardWidgetParameterValues);
                widget.ExtensionItemWidgetId = template.Id;
                widget.DashboardWidgetParameterValues = ParameterValues(template, request.Parameters, null);
            }
            else if (request.Parameters != null)
            {
                var values = ParameterValues(template, request.Parameters, widget.DashboardWidgetParameterValues);
                // Kept rows come back as the same objects and are already in the collection. Only
                // rows for parameters the widget had no value for are added.
                foreach (var value in values.Where(v => !widget.DashboardWidgetParameterValues.Contains(v)))
                {
                    widget.DashboardWidgetParameterValues.Add(value);
                }

                // The audit entry lists the values as sent, not the merged result.
                changes.TrackSettingChange("Parameters", null, string.Join(", ", request.Parameters.Select(p => $"{p.WidgetParameterId}={Text(p.Value)}")));
            }

            if (request.Layouts != null)
            {
                // The returned list is not needed, because Layouts changes the widget's tracked
                // layouts itself.
                await Layouts(context, dashboardId, template, request.Layouts, widget);
            }

            await context.SaveChangesAsync(cancellationToken);
            context.AuditWidgetsEvents.Add(WidgetEvent(widget, template, WidgetsEventType.Modify, userId));
            await context.SaveChangesAsync(cancellationToken);

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"The widget \"{widget.Caption}\" was changed in the dashboard \"{dashboard.Name}\".", changes);
            await _widgetService.UpdateWidget(widget.Id);
            await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId);
            _searchIndexer.ClearIndexAsync().Forget();
        }

        public async Task DeleteWidget(int dashboardId, int widgetId, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            var dashboard = await WritableDashboard(context, dashboardId, user, CancellationToken.None);
            var widget = await FindWidget(context, dashboardId, widgetId, CancellationToken.None);

            widget.Deleted = DateTime.UtcNow;
            context.AuditWidgetsEvents.Add(WidgetEvent(widget, widget.ExtensionItemWidget, WidgetsEventType.Delete, userId));
            await context.SaveChangesAsync();

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Dashboard widget \"{widget.Caption}\" was deleted from the dashboard \"{dashboard.Name}\".", "DeleteDashboardWidget");
            await _widgetService.RemoveWidget(widgetId);
            await _notifier.Notify(NotificationTopic.DashboardWidget, NotificationEventType.Update, dashboardId);
            _searchIndexer.ClearIndexAsync().Forget();
        }

        public async Task UpdateDashboardWidgetLayouts(int dashboardId, DashboardLayoutType layoutType, PatchLayoutRequest request, int userId)
        {
            // The layout type comes from the request and may be any number, so it is checked
            // against the enum first.
            if (!Enum.IsDefined(layoutType))
            {
                throw new BadRequestException($"Invalid widget layout type \"{layoutType}\"");
            }

            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            var dashboard = await FindDashboard(context, dashboardId, CancellationToken.None);
            if (dashboard.IsBuiltIn)
            {
                throw new AccessDeniedException("You cannot perform this operation. Forbidden for embedded dashboard.");
            }

            ThrowIfNoWriteAccess(dashboard, user);
            var ids = request.WidgetLayouts.Select(l => l.WidgetId).ToList();
            var widgets = await context.DashboardWidgets.Include(w => w.DashboardWidgetLayouts)
                .Where(w => w.DashboardId == dashboardId && w.Deleted == null && ids.Contains(w.Id)).ToListAsync();
            var changes = new AuditChangesCollection(dashboard.Name, dashboard.Id.ToString());
            foreach (var layout in request.WidgetLayouts)
            {
                // A widget that is deleted or on another dashboard throws before the save, so the
                // request changes nothing. With a widget listed twice, the last place wins.
                var widget = widgets.SingleOrDefault(w => w.Id == layout.WidgetId)
                             ?? throw new ObjectNotFoundException($"Widget with ID \"{layout.WidgetId}\" does not exist in dashboard with ID \"{dashboardId}\"");
                var current = widget.DashboardWidgetLayouts.SingleOrDefault(l => l.LayoutType == layoutType);
                if (current == null)
                {
                    // A widget with no place in this layout type gets one.
                    current = new DashboardWidgetLayout { LayoutType = layoutType };
                    widget.DashboardWidgetLayouts.Add(current);
                }

                changes.TrackSettingChange($"{widget.Caption} - {widget.Id}", $"{current.X},{current.Y} {current.Width}x{current.Height}", $"{layout.X},{layout.Y} {layout.Width}x{layout.Height}");
                (current.X, current.Y, current.Width, current.Height) = (layout.X, layout.Y, layout.Width, layout.Height);
            }

            await context.SaveChangesAsync();
            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Widget layout for dashboard \"{dashboard.Name}\" was edited.", changes);
            await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId);
        }

        public async Task<IEnumerable<DataSourceInfo>> GetDashboardWidgetDataSource(int dashboardId, int widgetId, int? sharedDashboardId, int userId)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, CancellationToken.None);
            await ThrowIfNoReadAccess(dashboard, await GetUserContext(userId, context, CancellationToken.None), sharedDashboardId, true);
            var widget = await FindWidget(context, dashboardId, widgetId, CancellationToken.None);

            _auditService.ReportDataAccess(AuditSource.GetSource(),
                $"Internal REST API method \"GET dashboard widget data source\" was executed for the dashboard widget with ID \"{widget.Id}\" located at the dashboard with ID \"{dashboard.Id}\".");
            // The widget's template id is matched against the data sources' extension item id,
            // because a template shares its extension item's id.
            return await context.ExtensionItemWidgetDataSources.AsNoTracking()
                .Where(s => s.ExtensionItemId == widget.ExtensionItemWidgetId)
                .OrderBy(s => s.Id)
                .Select(s => new DataSourceInfo { DatasourceId = s.Id, SourceAlias = s.SourceAlias, SourceType = s.SourceType, RequireParameters = s.RequireParameters })
                .ToListAsync();
        }

        #endregion

        #region Style and access

        public async Task<DashboardStyleInfo> GetDashboardStyle(int dashboardId)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, CancellationToken.None);
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET dashboard style\" was executed for the dashboard \"{dashboard.Name}\".");
            // The stored image is used, else the default image setting's, else 0.
            return new DashboardStyleInfo { DashboardImageId = dashboard.DashboardImageId ?? GetDefaultDashboardIconId() ?? 0, Color = dashboard.DashboardColor };
        }

        public async Task<DashboardStyleInfo> UpdateDashboardStyle(int dashboardId, DashboardStyleCreateRequest updateRequest, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            // The image is checked before the dashboard is found. A null image is allowed and
            // clears the stored one, after which readers get the default.
            if (updateRequest.DashboardImageId.HasValue && !await context.DashboardImages.AnyAsync(i => i.ResourceLibraryId == updateRequest.DashboardImageId))
            {
                throw new ObjectNotFoundException($"Dashboard image with ID \"{updateRequest.DashboardImageId}\" does not exist");
            }

            var dashboard = await FindDashboard(context, dashboardId, CancellationToken.None);
            ThrowIfNoWriteAccess(dashboard, user);
            // Audited with the old and new values before the save.
            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Style of the dashboard \"{dashboard.Name}\" was changed.",
                new AuditChangesCollection(dashboard.Name, dashboard.Id.ToString())
                    .TrackSettingChange(nameof(dashboard.DashboardImageId), dashboard.DashboardImageId, updateRequest.DashboardImageId)
                    .TrackSettingChange(nameof(dashboard.DashboardColor), dashboard.DashboardColor, updateRequest.Color));
            dashboard.DashboardImageId = updateRequest.DashboardImageId;
            dashboard.DashboardColor = updateRequest.Color;
            await context.SaveChangesAsync();
            await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId);
            return new DashboardStyleInfo { DashboardImageId = dashboard.DashboardImageId ?? GetDefaultDashboardIconId() ?? 0, Color = dashboard.DashboardColor };
        }

        public async Task<bool> SetDashboardPublicAccess(int dashboardId, PublicAccessUpdateRequest updateRequest, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserWithRoles(context, userId);
            var dashboard = await FindDashboard(context, dashboardId, CancellationToken.None);
            if (dashboard.IsBuiltIn)
            {
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");
            }

            ThrowIfNoWriteAccess(dashboard, user);
            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Public access {(updateRequest.PublicAccess ? "was enabled" : "was disabled")} for the dashboard \"{dashboard.Name}\".",
                new AuditChangesCollection(dashboard.Name, dashboard.Id.ToString()).TrackSettingChange(nameof(dashboard.Publish), dashboard.Publish, updateRequest.PublicAccess));
            dashboard.Publish = updateRequest.PublicAccess;
            await context.SaveChangesAsync();
            await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId);
            return dashboard.Publish;
        }

        public async Task<bool> GetDashboardPublicAccess(int dashboardId, int? sharedDashboardId, int userId)
        {
            await using var context = new ReporterDbContext();
            var dashboard = await FindDashboard(context, dashboardId, CancellationToken.None);
            // Passes false for allowDashboardViewer, unlike the other reads in this class.
            await ThrowIfNoReadAccess(dashboard, await GetUserContext(userId, context, CancellationToken.None), sharedDashboardId, false);
            _auditService.ReportDataAccess(AuditSource.GetSource(),
                $"Internal REST API method \"GET dashboard public access state\" was executed for the dashboard \"{dashboard.Name}\".", dashboardId.ToString());
            return dashboard.Publish;
        }

        public async Task<LinkShareInfo> SetDashboardLinkShare(int dashboardId, LinkShareUpdateRequest updateRequest, int userId, CancellationToken cancellationToken)
        {
            await using (var context = new ReporterDbContext())
            {
                var user = await GetUserWithRoles(context, userId);
                var dashboard = await FindDashboard(context, dashboardId, cancellationToken);
                if (dashboard.IsBuiltIn)
                {
                    throw new BadRequestException("Unable to perform this operation to embedded dashboard");
                }

                ThrowIfNoWriteAccess(dashboard, user);
                // The link's user exists only for the link: it sees this dashboard and nothing else. The token is
                // the one that GetDashboardLinkShare hands out (and renews when the store has lost it).
                if (dashboard.PublicAccess == null)
                {
                    // The GUID keeps each link user's name unique.
                    var name = $"{SharedConstants.DashboardUserName}:{Guid.NewGuid()}";
                    var linkUser = new CommonUser { Name = name, DisplayName = name, Domain = string.Empty, RoleType = AccessTokenRole.DashboardViewer };
                    context.CommonUsers.Add(linkUser);
                    // Saved first so the link user has the id that goes into the token.
                    await context.SaveChangesAsync(cancellationToken);
                    dashboard.PublicAccess = new DashboardPublicAccess { User = linkUser, AccessTokenId = (await CreateLinkToken(linkUser, dashboardId, cancellationToken)).TokenInfo.Id };
                }
                else if (updateRequest.ResetLink)
                {
                    if (dashboard.PublicAccess.AccessTokenId is { } tokenId)
                    {
                        await _accessTokenProvider.DeleteToken(tokenId, cancellationToken);
                    }

                    dashboard.PublicAccess.AccessTokenId = (await CreateLinkToken(dashboard.PublicAccess.User, dashboardId, cancellationToken)).TokenInfo.Id;
                }

                // The enabled flag is applied on every call, whether or not the link was made or
                // reset.
                dashboard.PublicAccess.Enabled = updateRequest.EnableShare;
                await context.SaveChangesAsync(cancellationToken);
                _auditService.ReportAdminAction(AuditSource.GetSource(),
                    $"Direct link of the dashboard \"{dashboard.Name}\" was {(updateRequest.EnableShare ? "enabled" : "disabled")}{(updateRequest.ResetLink ? " and reset" : string.Empty)}.", nameof(SetDashboardLinkShare));
            }

            await _notifier.Notify(NotificationTopic.PublicLinkShare, NotificationEventType.Update, dashboardId);
            // Read back after the context is disposed, from the saved state.
            return await GetDashboardLinkShare(dashboardId, userId, cancellationToken);
        }

        public Task<DashboardColorsResult> GetDashboardColors() => Task.FromResult(new DashboardColorsResult(DashboardsConstants.DashboardColors));

        #endregion

        #region Helpers

        /// <summary>
        /// A user-role token flagged as a public link, carrying the shared dashboard's id as a
        /// claim. Its login, sid and user id are the link user's.
        /// </summary>
        private Task<JwtTokenPair> CreateLinkToken(CommonUser linkUser, int dashboardId, CancellationToken cancellationToken) =>
            _accessTokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = linkUser.DisplayName,
                Sid = linkUser.Sid,
                ReporterUserId = linkUser.Id,
                Role = AccessTokenRole.User,
                Flags = AccessTokenFlags.IsPublicLink,
                TokenPurpose = "DashboardLinkShare",
                AdditionalClaims = new Dictionary<string, string> { ["SharedDashboardId"] = dashboardId.ToString() }
            }, cancellationToken);

        /// <summary>
        /// Tracked, and includes the public access and reporting tasks that Fill and the deletion
        /// read. Deleted dashboards never match.
        /// </summary>
        private static IQueryable<Dashboard> DashboardsQuery(ReporterDbContext context) => context.Dashboards
            .Include(d => d.PublicAccess).ThenInclude(a => a.User)
            .Include(d => d.ReportingTasks).ThenInclude(t => t.Task)
            .Where(d => d.Deleted == null);

        /// <summary>
        /// Tracked, so callers that change a found widget save it with the context. Deleted widgets
        /// never match.
        /// </summary>
        private static IQueryable<DashboardWidget> WidgetsQuery(ReporterDbContext context) => context.DashboardWidgets
            .Include(w => w.ExtensionItemWidget).ThenInclude(t => t.ExtensionItem).ThenInclude(i => i.ExtensionModule)
            .Include(w => w.ExtensionItemWidget).ThenInclude(t => t.ExtensionItem).ThenInclude(i => i.ExtensionItemParameters)
            .Include(w => w.ExtensionItemWidget).ThenInclude(t => t.ExtensionItemWidgetLinks)
            .Include(w => w.DashboardWidgetLayouts)
            .Include(w => w.DashboardWidgetParameterValues)
            .Where(w => w.Deleted == null);

        private static async Task<Dashboard> FindDashboard(ReporterDbContext context, int dashboardId, CancellationToken cancel) =>
            await DashboardsQuery(context).SingleOrDefaultAsync(d => d.Id == dashboardId, cancel)
            ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

        private static async Task<DashboardWidget> FindWidget(ReporterDbContext context, int dashboardId, int widgetId, CancellationToken cancel) =>
            await WidgetsQuery(context).SingleOrDefaultAsync(w => w.Id == widgetId && w.DashboardId == dashboardId, cancel)
            ?? throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" does not exist in dashboard with ID \"{dashboardId}\"");

        /// <summary>A widget template by the id the widget packs list it with (its extension item's, which it shares).</summary>
        private static async Task<ExtensionItemWidget> FindWidgetTemplate(ReporterDbContext context, int templateId, CancellationToken cancel)
        {
            // A template of a deleted item or pack counts as not found.
            var template = await context.ExtensionItemWidgets.AsNoTracking()
                               .Include(t => t.ExtensionItem).ThenInclude(i => i.ExtensionModule)
                               .Include(t => t.ExtensionItem).ThenInclude(i => i.ExtensionItemParameters).ThenInclude(p => p.ExtensionParameterType)
                               .SingleOrDefaultAsync(t => t.Id == templateId && t.ExtensionItem.Deleted == null && t.ExtensionItem.ExtensionModule.Deleted == null, cancel)
                           ?? throw new ObjectNotFoundException($"Widget template with ID \"{templateId}\" not found");
            // Templates of built-in packs are never added or switched to through this method.
            if (template.ExtensionItem.ExtensionModule.IsBuiltIn)
            {
                throw new BadRequestException("Unable to perform this operation to embedded widget template");
            }

            return template;
        }

        private static async Task<Dashboard> WritableDashboard(ReporterDbContext context, int dashboardId, CommonUser user, CancellationToken cancel)
        {
            var dashboard = await FindDashboard(context, dashboardId, cancel);
            if (dashboard.IsBuiltIn)
            {
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");
            }

            ThrowIfNoWriteAccess(dashboard, user);
            return dashboard;
        }

        private async Task<T> Fill<T>(T info, Dashboard dashboard, UserIdentity identity, CancellationToken cancel) where T : DashboardInfo
        {
            // One restrictions lookup, and with a user id one star lookup, is made for each
            // dashboard filled.
            var restrictions = await _permissionsCalculator.GetDashboardRestrictionsInfoAsync(dashboard.Id, cancel);
            info.DashboardId = dashboard.Id;
            info.Name = dashboard.Name;
            info.DisplayName = dashboard.Name;
            info.Color = dashboard.DashboardColor;
            info.Icon = dashboard.DashboardImageId ?? GetDefaultDashboardIconId();
            info.Position = dashboard.Position;
            info.Description = dashboard.Description;
            info.Publish = dashboard.Publish;
            info.LayoutDefault = dashboard.LayoutDefault;
            info.Predefined = dashboard.IsSystem || dashboard.IsBuiltIn;
            info.RestrictionType = restrictions.RestrictionType;
            info.SchedulingAvailable = restrictions.SchedulingAvailable;
            info.AccessByLink = dashboard.PublicAccess?.Enabled ?? false;
            // Only reporting tasks whose task is not deleted count.
            info.Scheduled = dashboard.ReportingTasks?.Any(t => t.Task is { Deleted: false }) ?? false;
            // Without a user id the dashboard is reported unstarred and the profile is not asked.
            info.Starred = identity?.UserId != null && await _userProfileService.IsDashboardStarred(dashboard.Id, identity, cancel);
            return info;
        }

        private async Task<DashboardInfo> AfterCreate(int dashboardId, bool starred, UserIdentity identity, CancellationToken cancel)
        {
            if (starred)
            {
                await _userProfileService.SetDashboardStarred(dashboardId, true, identity, cancel);
            }

            await _permissionsCalculator.UpdateRestrictions(RestrictionObjectType.Dashboard);
            await _notifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Create, dashboardId);
            _searchIndexer.ClearIndexAsync().Forget();
            await using var context = new ReporterDbContext();
            return await Fill(new DashboardInfo(), await FindDashboard(context, dashboardId, cancel), identity, cancel);
        }

        private static T WidgetInfo<T>(T info, DashboardWidget widget, LicenseType licenseType) where T : WidgetInfo
        {
            var template = widget.ExtensionItemWidget;
            info.WidgetId = widget.Id;
            info.Caption = widget.Caption;
            info.SourceCode = template?.SourceCodeId ?? 0;
            info.ParameterFormId = template?.ExtensionItem?.ParametersFormSourceId ?? 0;
            info.WidgetTemplateId = template?.Id ?? 0;
            info.WidgetTemplateUid = template?.Name;
            // Under a Community license, widgets of packs not marked free, including those with an
            // unset flag, are reported as incompatible.
            info.RestrictionType = licenseType == LicenseType.Community && template?.ExtensionItem?.ExtensionModule?.FreeVersion != true
                ? RestrictionType.IncompatibleLicense
                : RestrictionType.None;
            info.WidthDefault = template?.WidthDefault;
            info.HeightDefault = template?.HeightDefault;
            // Layouts are sorted by layout type, so their order does not depend on the database.
            info.WidgetLayouts = widget.DashboardWidgetLayouts
                .OrderBy(l => l.LayoutType)
                .Select(l => new WidgetLayoutInfo { LayoutType = l.LayoutType, X = l.X, Y = l.Y, Width = l.Width, Height = l.Height })
                .ToArray();
            // Every template link is reported active, and a widget without a template gets no
            // links.
            info.Links = template?.ExtensionItemWidgetLinks
                .Select(l => new WidgetLinkInfo
                {
                    LinkName = l.LinkName,
                    IsActive = true,
                    LinkToReportInfo = new LinkToReportInfo(l.ReportExtensionItemId, l.ReportExtensionModuleId, l.ReportTemplateUid)
                })
                .ToArray() ?? [];
            return info;
        }

        private async Task<WidgetDetailsInfo> WidgetDetails(DashboardWidget widget, CancellationToken cancel)
        {
            var license = await _permissionsCalculator.GetLicenseInfo(cancel);
            var details = WidgetInfo(new WidgetDetailsInfo(), widget, license.LicenseType);
            details.WidgetPackId = widget.ExtensionItemWidget?.ExtensionItem?.ExtensionModuleId ?? 0;
            details.WidgetParameterValues = widget.DashboardWidgetParameterValues
                .Select(v => new WidgetParameterValue { WidgetParameterId = v.ExtensionItemParameterId, Value = v.Value })
                .ToList();
            return details;
        }

        /// <summary>
        /// The values of all the template's parameters: those the request names, else those kept, else the
        /// defaults. A parameter named twice, or one the template does not have, is refused.
        /// </summary>
        private static List<DashboardWidgetParameterValue> ParameterValues(ExtensionItemWidget template, WidgetParameterValue[] requested, ICollection<DashboardWidgetParameterValue> kept)
        {
            // A parameter id named twice is refused before anything else. A null requested value
            // stays null here and is stored below as an empty string, not as the default.
            var values = new Dictionary<int, string>();
            foreach (var parameter in requested ?? [])
            {
                if (!values.TryAdd(parameter.WidgetParameterId, Text(parameter.Value)))
                {
                    throw new BadRequestException($"Duplicated widget parameter ID \"{parameter.WidgetParameterId}\"");
                }
            }

            var parameters = template.ExtensionItem.ExtensionItemParameters.ToList();
            // Every requested id must belong to this template's parameters, which for a changed
            // template are the new template's.
            var unknown = values.Keys.FirstOrDefault(id => parameters.All(p => p.Id != id));
            if (unknown != 0)
            {
                throw new BadRequestException($"Widget parameter with ID \"{unknown}\" not found");
            }

            return parameters.Select(p =>
            {
                var old = kept?.FirstOrDefault(v => v.ExtensionItemParameterId == p.Id);
                // Order is the requested value, then the kept value, then the template default,
                // then an empty string. With defaults {1: "a", 2: null}, kept {1: "x"} and request
                // {2: "y"}, the result is 1 = "x", 2 = "y"; without kept values, 1 = "a".
                var value = values.TryGetValue(p.Id, out var given) ? given ?? string.Empty : old?.Value ?? p.DefaultValue ?? string.Empty;
                // A kept row is updated in place and returned as the same object, so the caller
                // can tell new rows from kept ones by reference.
                if (old != null)
                {
                    old.Value = value;
                    return old;
                }

                return new DashboardWidgetParameterValue { ExtensionItemParameterId = p.Id, Value = value };
            }).ToList();
        }

        /// <summary>
        /// The widget's place in each layout of the dashboard: as requested, else kept, else below the
        /// dashboard's other widgets at the template's default size.
        /// </summary>
        private static async Task<List<DashboardWidgetLayout>> Layouts(ReporterDbContext context, int dashboardId, ExtensionItemWidget template, WidgetLayoutInfo[] requested, DashboardWidget widget)
        {
            // The widget itself is left out, so its own old place does not push it down.
            var others = await context.DashboardWidgetLayouts.AsNoTracking()
                .Where(l => l.DashboardWidget.DashboardId == dashboardId && l.DashboardWidget.Deleted == null && l.WidgetId != (widget == null ? 0 : widget.Id))
                .ToListAsync();
            // An existing widget's tracked layouts are changed in place. The returned list is used
            // only when building a new widget.
            var layouts = widget?.DashboardWidgetLayouts.ToList() ?? [];
            foreach (var type in Enum.GetValues<DashboardLayoutType>())
            {
                var given = requested?.FirstOrDefault(l => l.LayoutType == type);
                var layout = layouts.FirstOrDefault(l => l.LayoutType == type);
                if (layout == null)
                {
                    // A layout the widget lacks goes to column 0, below every other live widget in
                    // that layout type. Others at Y 0 height 2 and Y 2 height 3 give Y 5, and an
                    // empty dashboard gives Y 0. Width and height are the template defaults, but
                    // at least 1.
                    layout = new DashboardWidgetLayout
                    {
                        LayoutType = type, X = 0, Y = others.Where(l => l.LayoutType == type).Select(l => l.Y + l.Height).DefaultIfEmpty(0).Max(),
                        Width = Math.Max(template.WidthDefault, 1), Height = Math.Max(template.HeightDefault, 1)
                    };
                    layouts.Add(layout);
                    // The new layout is added to the widget's own collection too, so the context
                    // saves it with an existing widget.
                    widget?.DashboardWidgetLayouts.Add(layout);
                }

                // A requested place replaces the computed or kept one as given; X, Y, width and
                // height are not checked here.
                if (given != null)
                {
                    (layout.X, layout.Y, layout.Width, layout.Height) = (given.X, given.Y, given.Width, given.Height);
                }
            }

            return layouts;
        }

        /// <summary>
        /// A new widget of a template with the template's default values; a backup scope parameter is set
        /// to the backup server's object when one is given.
        /// </summary>
        private static DashboardWidget CreateDashboardWidget(ExtensionItemWidget template, int? backupId) => new()
        {
            Caption = template.DisplayName,
            ExtensionItemWidgetId = template.Id,
            DashboardWidgetParameterValues = template.ExtensionItem.ExtensionItemParameters.Select(p => new DashboardWidgetParameterValue
            {
                ExtensionItemParameterId = p.Id,
                Value = backupId.HasValue && string.Equals(p.ExtensionParameterType?.Behavior, BackupVIBehavior, StringComparison.OrdinalIgnoreCase)
                    ? $"<root><id>{backupId.Value}</id></root>"
                    : p.DefaultValue ?? string.Empty
            }).ToList()
        };

        /// <summary>
        /// The event time is local time with its offset. With no template, the type id and name
        /// stay null.
        /// </summary>
        private static AuditWidgetsEvent WidgetEvent(DashboardWidget widget, ExtensionItemWidget template, WidgetsEventType type, int? userId) => new()
        {
            EventTime = DateTimeOffset.Now,
            UserId = userId,
            WidgetId = widget.Id,
            WidgetName = widget.Caption,
            EventType = type,
            Status = EventStatus.Success,
            WidgetTypeId = template?.Id,
            WidgetTypeName = template?.DisplayName
        };

        /// <summary>
        /// A JSON string is stored without quotes and any other JSON value as its raw text (the
        /// number 5 as "5"); a null stays null.
        /// </summary>
        private static string Text(object value) => value switch
        {
            null => null,
            JsonElement { ValueKind: JsonValueKind.String } text => text.GetString(),
            JsonElement element => element.GetRawText(),
            _ => value.ToString()
        };

        /// <summary>
        /// Both create and clone check this under the creation lock.
        /// </summary>
        private async Task ThrowIfCreationNotLicensed(CancellationToken cancel)
        {
            var license = await _permissionsCalculator.GetLicenseInfo(cancel);
            if (!license.DashboardCreationAvailable)
            {
                throw new IncompatibleLicenseException(license.LicenseType == LicenseType.Community
                    ? "You cannot create more dashboards in Community Edition"
                    : $"You cannot create dashboards with {license.LicenseType} license");
            }
        }

        /// <summary>
        /// Names compare ignoring case, and only among live dashboards not owned by an external
        /// application. A null exceptId excludes nothing.
        /// </summary>
        private static Task<bool> NameTaken(ReporterDbContext context, string name, int? exceptId) =>
            context.Dashboards.AnyAsync(d => d.Deleted == null && d.ExtApplicationId == null && d.Id != exceptId && d.Name.ToLower() == name.ToLower());

        private static async Task ThrowIfNameTaken(ReporterDbContext context, string name, int? exceptId)
        {
            if (await NameTaken(context, name, exceptId))
            {
                throw new ObjectAlreadyExistException($"Dashboard with name \"{name}\" already exists");
            }
        }

        private static void ThrowIfInvalidLayouts(WidgetLayoutInfo[] layouts)
        {
            // A null array passes, and each layout type may appear once.
            foreach (var group in (layouts ?? []).GroupBy(l => l.LayoutType))
            {
                if (!Enum.IsDefined(group.Key))
                {
                    throw new BadRequestException($"Invalid widget layout type \"{group.Key}\"");
                }

                if (group.Count() > 1)
                {
                    throw new BadRequestException($"Duplicated widget layout type \"{group.Key}\"");
                }
            }
        }

        /// <summary>
        /// One past the highest live position, or 1 when there is none: positions up to 7 give 8.
        /// Dashboards of external applications count too.
        /// </summary>
        private static async Task<int> GetDashboardLastPosition(ReporterDbContext context) =>
            (await context.Dashboards.Where(d => d.Deleted == null).Select(d => (int?)d.Position).MaxAsync() ?? 0) + 1;

        /// <summary>The image of the DefaultDashboardImage setting (a file of the resource library), if any.</summary>
        private static int? GetDefaultDashboardIconId()
        {
            // Runs its own database query on each call, once for each dashboard without an image
            // when lists are filled. The file name compares ignoring case.
            var name = ReporterSettings.DefaultDashboardImage;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            using var context = new ReporterDbContext();
            return context.DashboardImages.AsNoTracking()
                .Where(i => i.ResourceLibrary.Filename.ToLower() == name.ToLower())
                .Select(i => (int?)i.ResourceLibraryId)
                .FirstOrDefault();
        }

        private static UserPermissionContext Context(CommonUser user) => new(user.Id, user.DisplayName, user.Sid, user.RoleType);

        /// <summary>
        /// Read untracked, and a deleted user counts as not found.
        /// </summary>
        private static async Task<CommonUser> GetUserWithRoles(ReporterDbContext context, int userId) =>
            await context.CommonUsers.AsNoTracking().SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null)
            ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");

        private static async Task<UserPermissionContext> GetUserContext(int userId, ReporterDbContext context, CancellationToken cancellationToken) =>
            Context(await context.CommonUsers.AsNoTracking().SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null, cancellationToken)
                    ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found"));

        /// <summary>Administrators, backup administrators and operators change any dashboard, others their own.</summary>
        private static void ThrowIfNoWriteAccess(Dashboard dashboard, CommonUser user)
        {
            // A null user, which DeleteDashboard passes when it has no user id, skips the check.
            if (user is null)
            {
                return;
            }

            AccessTokenRole[] advancedRoles = [AccessTokenRole.BackupAdministrator, AccessTokenRole.BackupOperator, AccessTokenRole.Administrator, AccessTokenRole.ServicesProviderAdministrator];
            if (!(advancedRoles.Contains(user.RoleType) || dashboard.UserId == user.Id))
            {
                throw new AccessDeniedException($"You do not have permissions to modify dashboard with ID \"{dashboard.Id}\"");
            }
        }

        private static async Task ThrowIfNoReadAccess(Dashboard dashboard, UserPermissionContext user, int? sharedDashboardId, bool allowDashboardViewer)
        {
            if (!await ReporterEntitiesAccessControl.AllowDashboardAccess(dashboard, user, sharedDashboardId, allowDashboardViewer))
            {
                throw new AccessDeniedException($"You do not have permissions to access dashboard with ID \"{dashboard.Id}\"");
            }
        }

        #endregion
    }
}
