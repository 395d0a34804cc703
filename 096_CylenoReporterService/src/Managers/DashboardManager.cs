/*
 * Implements the dashboard operations of a partial manager class: reading a dashboard's license
 * restrictions, patching its settings, cloning it together with its widgets, soft-deleting it, and
 * editing its widget layouts. Each public method opens its own ReporterDbContext and loads the
 * dashboard while skipping rows whose Deleted stamp is set. It then checks that the dashboard
 * exists and, where relevant, that it is not built-in and that the caller holds the needed
 * permission, and only then writes. After a write it reports an audit entry built from an
 * AuditChangesCollection, and update, clone and delete also clear the search index. Cloning runs
 * its checks and inserts inside DashboardCreationLock, so concurrent clone calls through that lock
 * take turns, and it notifies other connected clients afterwards.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.Commander.MappingSettings;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.WidgetInstances.Schedules;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Managers.Db.Commander;
using Cyleno.Reporter.Service.Managers.Db.Reporter;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Service.Utilities.Sorting;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Shared.Settings;
using Cyleno.Reporter.Shared.SortFind;
using Cyleno.Reporter.Commander.MappingSettings;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Service.Managers.Db.Reporter;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.Service.Utilities.Permissions;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Commander.MappingSettings;
using static Commander.Mapping.MigrationsToRequest.WidgetConfigurationReplacer;
using Cyleno.Reporter.Service.Utilities.Widgets;
using Cyleno.Reporter.Service.Utilities.Collections;
using Cyleno.Reporter.Shared.Interfaces.Services;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Service.Utilities.Templates;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    /// <summary>
    /// Returns the restriction info of a dashboard only after two checks pass. The dashboard must
    /// exist and not be soft-deleted, which raises ObjectNotFoundException before any user lookup.
    /// The user must then pass the read check, which also receives sharedDashboardId.
    /// </summary>
    public async Task<RestrictionsInfo> GetDashboardRestrictions(int dashboardId, int? sharedDashboardId, int userId, CancellationToken cancellationToken)
    {
        // The context is disposed when the method returns, so the entity loaded below must not be
        // used after that.
        await using var context = new ReporterDbContext();
        // The dashboard is loaded without tracking because this method only reads it.
        var dashboard = await context.Dashboards
            .AsNoTracking()
            .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId, cancellationToken);

        if (dashboard == null)
        {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
        }

        // The user context is resolved through the same context, and the read check must pass
        // before restrictions are fetched, so a caller without access gets an exception instead of
        // restriction data.
        var userContext = await GetUserContext(userId, context, cancellationToken);
        await ThrowIfNoReadAccess(dashboard, userContext, sharedDashboardId, true);

        return await did.GetDashboardRestrictionsInfoAsync(dashboardId, cancellationToken);
    }

    /// <summary>
    /// Applies a partial update in which a null request field, or for most strings an empty one,
    /// leaves the stored value unchanged. Validation runs first and in a fixed order: existence,
    /// built-in, edit permission, investigation flag, then existence of every referenced user and
    /// group. If any of these fails, nothing is written. Each applied change is tracked for the
    /// audit report. The entity is then saved, the report sent, and the mapped DashboardInfo
    /// returned with restriction data read after the save.
    /// </summary>
    public async Task<DashboardInfo> UpdateDashboard(int dashboardId, DashboardPatchRequest updateParameters, UserIdentity identity, CancellationToken cancel)
    {
        await using var context = new ReporterDbContext();
        // PublicAccess and both images are included because the code below replaces them as whole
        // objects. The entity stays untracked until Update attaches it before saving.
        var dashboard = await context.Dashboards
            .Include(d => d.PublicAccess)
            .Include(d => d.DashboardImage)
            .Include(d => d.DashboardImageHover)
            .AsNoTracking()
            .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancel);

        if (dashboard == null)
        {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
        }

        // Built-in dashboards reject every patch, before any permission or parameter is checked.
        if (dashboard.IsBuiltIn)
        {
            throw new BadRequestException("Unable to perform this operation to embedded dashboard");
        }

        // The edit check builds its permission context from the user's id, display name, Sid and
        // role type, as loaded together with roles.
        var user = await GetUserWithRoles(context, identity.UserId);
        if (!PermissionChecker.CanEditDashboard(new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType), dashboard))
        {
            throw new AccessDeniedException($"You do not have permissions to edit dashboard with ID \"{dashboard.Id}\"");
        }

        // This flag only matters when the request asks for the current user and that user's
        // additional settings mark them as under investigation. In that case the request is
        // refused before any field is changed.
        if (updateParameters.ForCurrentUser && user.AdmAdditionalSettings.IsBeingInvestigated)
        {
            throw new AccessDeniedException($"You cannot perform this operation. Opening of additional Cyleno sections in Cyleno ONE Web UI is temporary disabled by instance administrator.");
        }

        // Each referenced user id must exist among reporter users. The query returns only the
        // requested ids that exist, so a count mismatch means at least one is unknown. Example:
        // requested [3, 7, 9] with 9 missing returns [3, 7], so 2 is not 3 and the request throws.
        // When each existing id comes back once, a duplicated id in the request also makes the
        // counts differ.
        if (updateParameters.VisibleForUsers != null && updateParameters.VisibleForUsers.Any())
        {
            var visibleUserIds = updateParameters.VisibleForUsers
                .Select(u => u.Id)
                .ToList();
            var existingUserIds = await Db.Reporter.User.GetReporterUsersQuery(context)
                .Select(u => u.Id)
                .Where(id => visibleUserIds.Contains(id))
                .ToListAsync(cancel);

            if (visibleUserIds.Count != existingUserIds.Count)
            {
                throw new InvalidParameterException("You can not set dashboard access to users which do not exist");
            }
        }

        // Same count check for the hidden-user list, run against the same reporter user query.
        if (updateParameters.HiddenForUsers != null && updateParameters.HiddenForUsers.Any())
        {
            var hiddenUserIds = updateParameters.HiddenForUsers
                .Select(u => u.Id)
                .ToList();
            
            var existingHiddenUserIds = await Db.Reporter.User.GetReporterUsersQuery(context)
                .Select(u => u.Id)
                .Where(id => hiddenUserIds.Contains(id))
                .ToListAsync(cancel);

            if (hiddenUserIds.Count != existingHiddenUserIds.Count)
            {
                throw new InvalidParameterException("You can not set dashboard access to users which do not exist");
            }
        }

        // Group ids are checked through the commander group query, again by comparing requested
        // and found counts.
        if (updateParameters.VisibleForGroups != null && updateParameters.VisibleForGroups.Any())
        {
            var visibleGroupIds = updateParameters.VisibleForGroups
                .Select(u => u.Id)
                .ToList();
            
            var existingGroupIds = await DbCommanderCommonHelper.GetGroupsQuery(context)
                .Select(u => u.Id)
                .Where(id => visibleGroupIds.Contains(id))
                .ToListAsync(cancel);

            if (visibleGroupIds.Count != existingGroupIds.Count)
            {
                throw new InvalidParameterException("You can not set dashboard access to groups which do not exist");
            }
        }

        // Same count check for groups the dashboard is hidden from.
        if (updateParameters.HiddenForGroups != null && updateParameters.HiddenForGroups.Any())
        {
            var hiddenGroupIds = updateParameters.HiddenForGroups
                .Select(u => u.Id)
                .ToList();
            
            var existingHiddenGroupIds = await DbCommanderCommonHelper.GetGroupsQuery(context)
                .Select(u => u.Id)
                .Where(id => hiddenGroupIds.Contains(id))
                .ToListAsync(cancel);

            if (hiddenGroupIds.Count != existingHiddenGroupIds.Count)
            {
                throw new InvalidParameterException("You can not set dashboard access to groups which do not exist");
            }
        }

        // The audit entity name is built from the name held before any rename below, so the report
        // identifies the dashboard as it was stored.
        var entityName = $"dashboard \"{dashboard.Name}\"";
        var auditChanges = new AuditChangesCollection(dashboard.Name, entityName);
        // Three cases for the image: a non-empty string replaces it with a new DashboardImage
        // holding that base64 text, exactly "" removes it, and null leaves it unchanged. Only the
        // replacement case is tracked for audit.
        if (!string.IsNullOrEmpty(updateParameters.Image))
        {
            dashboard.DashboardImage = new DashboardImage
            {
                ImageBase64 = updateParameters.Image
            };

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.DashboardImage),
                () => dashboard.DashboardImage?.ImageBase64, dashboard.DashboardImage?.ImageBase64);
        }
        else if (updateParameters.Image == "")
        {
            // Dropping the reference removes the dashboard's image link when the attached graph is
            // saved.
            dashboard.DashboardImage = null;
        }

        // Same three-way rule for the hover image: non-empty replaces it, "" removes it, null
        // keeps it.
        if (!string.IsNullOrEmpty(updateParameters.ImageHover))
        {
            dashboard.DashboardImageHover = new DashboardImage
            {
                ImageBase64 = updateParameters.ImageHover
            };

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.DashboardImageHover),
                () => dashboard.DashboardImageHover?.ImageBase64, dashboard.DashboardImageHover?.ImageBase64);
        }
        else if (updateParameters.ImageHover == "")
        {
            dashboard.DashboardImageHover = null;
        }

        // A rename happens only for a non-empty name, and only after the keyword check passes, so
        // a rejected name leaves the dashboard untouched.
        if (!string.IsNullOrEmpty(updateParameters.Name))
        {
            // Names containing service keywords are refused with InvalidOperationException rather
            // than one of the request exceptions used above.
            if (FindinvokerHelper.HasRequestModifierInvasion(updateParameters.Name))
            {
                throw new InvalidOperationException($"{updateParameters.Name} contains service keywords. Rename dashboard with other name.");
            }

            dashboard.Name = updateParameters.Name;
        }

        // PublicAccess is rebuilt only when VisibleForUsers is non-null. All three flags and all
        // four lists are then taken from the request. A missing PublicAccess object makes every
        // flag false, and missing lists become empty. Example: VisibleForUsers = [] with
        // PublicAccess null clears every flag and every list, so all sharing entries are replaced.
        if (updateParameters.VisibleForUsers != null)
        {
            dashboard.PublicAccess = new DashboardPublicAccess
            {
                CompanyVisibility = updateParameters.PublicAccess != null && updateParameters.PublicAccess.CompanyVisibility,
                PortalVisibility = updateParameters.PublicAccess != null && updateParameters.PublicAccess.PortalVisibility,
                ForEveryoneVisibility = updateParameters.PublicAccess != null && updateParameters.PublicAccess.ForEveryoneVisibility,
                HiddenForUsers = updateParameters.HiddenForUsers?.Select(u => new DashboardHiddenForUsers
                {
                    UserId = u.Id
                }).ToList() ?? new List<DashboardHiddenForUsers>(),
                VisibleForUsers = updateParameters.VisibleForUsers != null && updateParameters.VisibleForUsers.Any()
                    ? updateParameters.VisibleForUsers.Select(u => new DashboardVisibleForUsers { UserId = u.Id })
                        .ToList()
                    : new List<DashboardVisibleForUsers>(),
                VisibleForGroups = updateParameters.VisibleForGroups != null && updateParameters.VisibleForGroups.Any()
                    ? updateParameters.VisibleForGroups
                        .Select(g => new DashboardVisibleForGroups { GroupId = g.Id })
                        .ToList()
                    : new List<DashboardVisibleForGroups>(),
                HiddenForGroups = updateParameters.HiddenForGroups != null && updateParameters.HiddenForGroups.Any()
                    ? updateParameters.HiddenForGroups
                        .Select(g => new DashboardHiddenForGroups { GroupId = g.Id })
                        .ToList()
                    : new List<DashboardHiddenForGroups>()
            };

            // The three visibility flags are tracked under combined keys of the form
            // PublicAccess+Flag and read from the rebuilt object.
            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.CompanyVisibility),
                () => dashboard.PublicAccess.CompanyVisibility);
            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.PortalVisibility),
                () => dashboard.PublicAccess.PortalVisibility);
            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.ForEveryoneVisibility),
                () => dashboard.PublicAccess.ForEveryoneVisibility);
            // The id lists are tracked through helpers that extract the ids from the rebuilt
            // PublicAccess collections.
            auditChanges.TrackSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.VisibleForUsers),
                () => dashboard.PublicAccess.GetVisibleForUsersIds());
            auditChanges.TrackSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.HiddenForUsers),
                () => dashboard.PublicAccess.GetHiddenForUsersIds());
            auditChanges.TrackSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.VisibleForGroups),
                () => dashboard.PublicAccess.GetVisibleForGroupsIds());
            auditChanges.TrackSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.PublicAccess) + "+" +
                    nameof(DashboardPublicAccess.HiddenForGroups),
                () => dashboard.PublicAccess.GetHiddenForGroupsIds());
        }

        // Author is applied only when non-empty, so this request cannot blank it out.
        if (!string.IsNullOrEmpty(updateParameters.Author))
        {
            dashboard.Author = updateParameters.Author;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Author),
                () => dashboard.Author, dashboard.Author);
        }

        // Infrastructure is nullable in the request, and only a present value is applied and
        // tracked.
        if (updateParameters.Infrastructure.HasValue)
        {
            dashboard.Infrastructure = updateParameters.Infrastructure.Value;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Infrastructure),
                () => dashboard.Infrastructure, dashboard.Infrastructure);
        }

        // Unlike Name and Author, Description is applied whenever it is not null, so an empty
        // string does clear it.
        if (updateParameters.Description != null)
        {
            dashboard.Description = updateParameters.Description;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Description),
                () => dashboard.Description, dashboard.Description);
        }

        // Enabled is applied and tracked only when the request carries a value.
        if (updateParameters.Enabled != null)
        {
            dashboard.Enabled = updateParameters.Enabled.Value;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Enabled),
                () => dashboard.Enabled, dashboard.Enabled);
        }

        // Grouping is stored as JSON, with enum values written as camel-case strings. The audit
        // text is built from the criteria's display types in reverse order and joined by
        // GetUniqueString.
        if (updateParameters.Grouping != null)
        {
            dashboard.GroupingCriteria = JsonConvert.SerializeObject(updateParameters.Grouping, new StringEnumConverter { CamelCaseText = true });
            
            auditChanges.TrackSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.GroupingCriteria),
                () => updateParameters.Grouping.Reverse().Select(x => x.DisplayType.ToString()).GetUniqueString());
        }

        // Common sort directions are applied first, and the custom-direction check runs on the
        // result. The list is then validated against DashboardSortDirection[] before being
        // serialized, so an invalid ordering throws before anything is saved.
        if (updateParameters.Ordering != null)
        {
            SortHelper.ApplyCommonSortDirection(updateParameters.Ordering, SortingModels.PredefinedDashboard);
            SortHelper.CheckCustomSortDirection(updateParameters.Ordering, typeof(DashboardSortDirection[]));
            dashboard.CommonSortDirection = JsonConvert.SerializeObject(updateParameters.Ordering);

            auditChanges.TrackSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.CommonSortDirection),
                () => updateParameters.Ordering.GetOrderingString());
        }

        // Sidvisibility is applied and tracked only when present.
        if (updateParameters.Sidvisibility.HasValue)
        {
            dashboard.Sidvisibility = updateParameters.Sidvisibility.Value;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Sidvisibility),
                () => dashboard.Sidvisibility, dashboard.Sidvisibility);
        }

        // DashboardColor is applied whenever it is not null, including an empty string.
        if (updateParameters.DashboardColor != null)
        {
            dashboard.DashboardColor = updateParameters.DashboardColor;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.DashboardColor),
                () => dashboard.DashboardColor, dashboard.DashboardColor);
        }

        // A default layout can be set only while the dashboard's restriction type is None.
        // Otherwise IncompatibleLicenseException is raised before the value is assigned.
        if (updateParameters.LayoutDefault != null)
        {
            RestrictionsInfo restrictions = await did.GetDashboardRestrictionsInfoAsync(dashboard.Id, cancel);
            if (restrictions.RestrictionType != RestrictionOperationType.None)
            {
                throw new IncompatibleLicenseException("You cannot set Large widget as default dashboard layout");
            }

            dashboard.LayoutDefault = updateParameters.LayoutDefault.Value;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.LayoutDefault),
                () => dashboard.LayoutDefault, dashboard.LayoutDefault);
        }

        // Publish is applied and tracked only when present.
        if (updateParameters.Publish.HasValue)
        {
            dashboard.Publish = updateParameters.Publish.Value;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Publish),
                () => dashboard.Publish, dashboard.Publish);
        }


        // The default planning period has the same restriction gate as the default layout. A
        // restricted dashboard throws before the value is assigned.
        if (updateParameters.DefaultPlanningPeriod != null)
        {
            RestrictionsInfo restrictions = await did.GetDashboardRestrictionsInfoAsync(dashboard.Id, cancel);
            if (restrictions.RestrictionType != RestrictionOperationType.None)
            {
                throw new IncompatibleLicenseException("You cannot set global dashboard schedule");
            }

            dashboard.DefaultPlanningPeriod = updateParameters.DefaultPlanningPeriod;

            auditChanges.TrackInvariantCultureSettingChange(
                nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.DefaultPlanningPeriod),
                () => dashboard.DefaultPlanningPeriod, dashboard.DefaultPlanningPeriod);
        }

        // The write check runs on the already modified entity, after every change is applied and
        // before it is attached, so a failure here still saves nothing.
        ThrowIfNoWriteAccess(dashboard, user);
        // Update attaches the untracked dashboard and its reachable related objects so that
        // SaveChangesAsync writes the patched values.
        context.Dashboards.Update(dashboard);
        await context.SaveChangesAsync(cancel);

        // The audit report is sent only after a successful save, so a failed save produces no edit
        // entry.
        _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was edited.", auditChanges, dashboard.GetAuditAttributes());

        // Restrictions are read again after saving, so the returned info reflects the stored
        // state, not the state before the patch.
        var result = Mapper.Map<DashboardInfo>(dashboard);
        var restrictionsInfo = await did.GetDashboardRestrictionsInfoAsync(dashboard.Id, cancel);
        result.RestrictionType = restrictionsInfo.RestrictionType;
        result.SchedulingAvailable = restrictionsInfo.SchedulingAvailable;
        
        // The search index clear is awaited here, unlike in cloning, so the caller gets the result
        // only after the clear completes.
        await _searchIndexer.ClearIndexAsync();
        
        return result;
    }

    /// <summary>
    /// Copies a dashboard and its non-deleted widgets, with their parameter values and layouts,
    /// under a new name owned by the calling user. The clone is always unpublished and not a system
    /// dashboard. License, name-uniqueness, existence, built-in and permission checks all run
    /// inside the creation lock before anything is inserted. Audit events are written for every
    /// copied widget, and other clients are notified once the lock is released.
    /// </summary>
    public async Task<DashboardInfo> CloneDashboard(int dashboardId, DashboardCreateRequest cloneParameters, UserIdentity identity, CancellationToken cancel)
    {
        // A missing user id fails at once, before the lock is taken.
        var userId = identity.UserId ?? throw new InvalidOperationException("User Id not found");

        DashboardInfo result;
        // The lock covers everything from the license check to the audit report. Restriction
        // refresh, notification and index clearing run after it is released.
        using (await DashboardCreationLock.LockAsync())
        {
            await using var context = new ReporterDbContext();
            // When the license forbids more dashboards, the message depends on the license type:
            // Community gets a count message, and every other type gets the generic one.
            var licenseInfo = await did.GetLicenseInfo(cancel);
            if (!licenseInfo.DashboardCreationAvailable)
            {
                var exceptionMessage = licenseInfo.LicenseType == LicenseType.Community
                    ? $"You cannot create more than {1} dashboards in Community Edition"
                    : "You cannot create dashboards with Cyleno Availability Orchestrator license";

                throw new IncompatibleLicenseException(exceptionMessage);
            }

            // The name must not already belong to any non-deleted dashboard. This is checked
            // before the source is loaded, so a duplicate name fails even if the source ID is
            // unknown.
            if (await context.Dashboards.AsNoTracking().FirstOrDefaultAsync(d => d.Deleted == null && d.Name == cloneParameters.Name, cancel) != null)
            {
                throw new ObjectAlreadyExistException("Dashboard with name \"" + cloneParameters.Name + "\" already exists");
            }

            // The source dashboard is loaded with its images and public access, untracked, so that
            // its values can be copied into a new entity.
            var dashboard = await context.Dashboards
                .Include(d => d.DashboardImage)
                .Include(d => d.DashboardImageHover)
                .Include(d => d.PublicAccess)
                .AsNoTracking()
                .Where(d => d.Deleted == null)
                .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancel);

            if (dashboard == null)
            {
                throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
            }

            if (dashboard.IsBuiltIn)
            {
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");
            }

            // Cloning needs its own permission, checked with a context built from the user's id,
            // display name, Sid and role type.
            var user = await GetUserWithRoles(context, userId);
            var userPermissionContext = new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);
            if (!PermissionChecker.CanCloneDashboard(userPermissionContext, dashboard))
            {
                throw new AccessDeniedException($"You do not have permissions to clone dashboard with ID \"{dashboard.Id}\"");
            }

            // Source widgets are loaded with parameter values, layouts and their
            // ExtensionItemWidget. The order of this list is reused later to pair each copy with
            // its source for auditing.
            var widgets = await context.DashboardWidgets
                .Include(w => w.DashboardWidgetParameterValues)
                .Include(w => w.DashboardWidgetLayouts)
                .Include(w => w.ExtensionItemWidget)
                .AsNoTracking()
                .Where(d => d.Deleted == null && d.DashboardId == dashboard.Id)
                .ToListAsync(cancel);
            // Copies are added in the same order as widgets, which the audit loop after the first
            // save relies on.
            var clonedWidgets = new List<DashboardWidget>(widgets.Count);
            foreach (var dbWidget in widgets)
            {
                // CurrentValues.ToObject makes a new entity holding only the scalar property
                // values, so navigations are rebuilt below from the loaded source.
                var widgetCopy = (DashboardWidget)context.Entry(dbWidget).CurrentValues.ToObject();
                var clonedParameters = new List<DashboardWidgetParameterValue>(widgetCopy.DashboardWidgetParameterValues.Count);

                // The loop iterates the source's loaded parameter values, because the copy carries
                // no navigation data of its own.
                foreach (var widgetParameterValue in dbWidget.DashboardWidgetParameterValues)
                {
                    var clonedParameterValue = (DashboardWidgetParameterValue)context.Entry(widgetParameterValue).CurrentValues.ToObject();
                    // The link and foreign key to the old widget are cleared so that EF assigns
                    // the new widget's key when the graph is inserted.
                    clonedParameterValue.DashboardWidget = null;
                    clonedParameterValue.DashboardWidgetId = default;
                    clonedParameters.Add(clonedParameterValue);
                }

                var clonedLayouts = new List<DashboardWidgetLayout>(dbWidget.DashboardWidgetLayouts.Count);
                foreach (var widgetLayout in dbWidget.DashboardWidgetLayouts)
                {
                    // Layouts are copied the same way, but their own Id is also reset so that a
                    // new row is created instead of a conflict with the source layout.
                    var clonedLayout = (DashboardWidgetLayout)context.Entry(widgetLayout).CurrentValues.ToObject();
                    clonedLayout.DashboardWidget = null;
                    clonedLayout.WidgetId = default;
                    clonedLayout.Id = default;
                    clonedLayouts.Add(clonedLayout);
                }

                // Id 0 marks the widget copy as new. Its dashboard foreign key is set from the new
                // parent when the dashboard graph is added.
                widgetCopy.Id = 0;
                widgetCopy.DashboardWidgetParameterValues = clonedParameters;
                widgetCopy.DashboardWidgetLayouts = clonedLayouts;
                clonedWidgets.Add(widgetCopy);
            }
            // Because ToObject copies no navigations, the clone gets no public access or image
            // rows of its own. The source image is attached after saving, and only for the
            // returned info.
            var cloneDashboard = (Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard)context.Entry(dashboard).CurrentValues.ToObject();
            cloneDashboard.Name = cloneParameters.Name;
            cloneDashboard.Description = cloneParameters.Description ?? string.Empty;
            cloneDashboard.Author = user.Name;
            cloneDashboard.UserId = userId;
            cloneDashboard.Id = 0;
            cloneDashboard.DashboardWidgets = clonedWidgets;
            // The requested default layout is used only when its numeric value is above zero.
            // Example: a request layout of 0 keeps the source's layout, while 2 replaces it.
            cloneDashboard.LayoutDefault = (int)cloneParameters.LayoutDefault > 0 ? cloneParameters.LayoutDefault : dashboard.LayoutDefault;
            // The clone is placed after the current last position.
            cloneDashboard.Position = await GetDashboardLastPosition(context);
            // clone must always be editable
            cloneDashboard.IsSystem = false;
            // The sample signature is cleared and the clone is unpublished, so the copy starts as
            // a private draft.
            cloneDashboard.SampleSignature = null;
            cloneDashboard.Publish = false;

            // The write check runs on the prepared clone before it is added, so a refusal inserts
            // nothing.
            ThrowIfNoWriteAccess(cloneDashboard, user);
            
            // The first save inserts the dashboard, widgets, parameter values and layouts, and
            // fills in the generated widget ids that the loop below needs.
            await context.Dashboards.AddAsync(cloneDashboard, cancel);
            await context.SaveChangesAsync(cancel);
            
            // wid walks widgets in step with clonedWidgets. Each audit event takes its widget type
            // from the source widget at the same index, because copies do not carry
            // ExtensionItemWidget.
            var wid = 0;

            foreach (var dashboardWidget in clonedWidgets)
            {
                // Each new widget id is registered with the widget service before its audit event
                // is queued.
                await _widgetService.AddWidget(dashboardWidget.Id);
            
                // One Created event per copied widget, stamped with local time and the cloning
                // user.
                var auditEvent = new AuditWidgetsEvent
                {
                    EventTime = DateTimeOffset.Now,
                    UserId = userId,
                    WidgetId = dashboardWidget.Id,
                    WidgetName = dashboardWidget.Caption,
                    EventType = WidgetsEventType.Created,
                    Info = null,
                    Status = EventStatus.Success,
                    WidgetTypeId = widgets[wid].ExtensionItemWidget.Id,
                    WidgetTypeName = widgets[wid++].ExtensionItemWidget.DisplayName
                };
                await context.AuditWidgetsEvents.AddAsync(auditEvent, cancel);
            }
            
            // The second save only stores the audit events, and the dashboard and widgets are
            // already committed by the first one.
            await context.SaveChangesAsync(cancel);

            // The source image is attached only so that the mapped result shows it, and it is not
            // saved again.
            cloneDashboard.DashboardImage = dashboard.DashboardImage;

            result = Mapper.Map<DashboardInfo>(cloneDashboard);

            
            var restrictionsInfo = await did.GetDashboardRestrictionsInfoAsync(cloneDashboard.Id, cancel);
            result.RestrictionType = restrictionsInfo.RestrictionType;
            result.SchedulingAvailable = restrictionsInfo.SchedulingAvailable;

            // The starred flag is looked up for the source dashboard id and this identity.
            result.Starred = await (_userProfileService.IsDashboardStarred(dashboard.Id, identity, cancel));

            // Every tracked value is new, so the old value is null. Value types are cast to
            // nullable to match the tracking signature.
            var dashboardAuditChanges = new AuditChangesCollection()
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Name), null, cloneDashboard.Name)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Description), null, cloneDashboard.Description)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Author), null, cloneDashboard.Author)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.UserId), null, cloneDashboard.UserId)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.DashboardColor), null, cloneDashboard.DashboardColor)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Infrastructure), null, (InfrastructureType?)cloneDashboard.Infrastructure)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Position), null, (int?)cloneDashboard.Position)
                .TrackSettingChange(nameof(Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard.Sidvisibility), null, (bool?)cloneDashboard.Sidvisibility);

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was cloned.", dashboardAuditChanges, cloneDashboard.GetAuditAttributes());
        }

        // Restrictions for dashboards are recomputed and other clients notified after the lock is
        // released. The index clear is then started without awaiting, so the result returns before
        // it finishes.
        await did.UpdateRestrictions(RestrictionObjectType.Dashboard);
        await _notifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Create, result.DashboardId, _clientConnectionProvider.GetClientsExceptCurrent(_notifier));
        _searchIndexer.ClearIndexAsync().Forget();
        return result;
    }
    /// <summary>
    /// Soft-deletes a dashboard by stamping Deleted with the UTC time. It then removes its
    /// datasource schedules through the widget service, clears the search index and reports an
    /// audit entry naming who deleted it.
    /// </summary>
    public async Task DeleteDashboard(int dashboardId, int? userId)
    {
        await using var context = new ReporterDbContext();
        // The dashboard is loaded through GetDashboard with this context, so it can be updated and
        // saved below.
        var dashboard = await GetDashboard(context, dashboardId);
        
        // Without a user id, the delete is refused only for an OOBE dashboard. With a user id, the
        // write check uses a permission context built from that id alone.
        var noPermission = userId switch
        {
            null => dashboard.IsOobe, 
            _ => !PermissionChecker.CanWrite(new UserPermissionContext((int)userId), dashboard)
        };
        if (noPermission)
        {
            throw new AccessDeniedException($"You do not have permissions to delete dashboard with ID \"{dashboard.Id}\"");
        }

        // Schedules for this dashboard are read before the soft delete, so they can be removed
        // after the save succeeds.
        var schedule = await context.DatasourceSchedules
            .Where(d => d.DashboardId == dashboardId)
            .ToArrayAsync();

        // The entity is attached for update before Deleted is set, and the timestamp is the only
        // change written by the save.
        context.Dashboards.Update(dashboard);

        dashboard.Deleted = DateTime.UtcNow;
        await context.SaveChangesAsync();

        // Schedules are removed only after the dashboard's deletion is saved, so a failed save
        // leaves them in place.
        foreach (var item in schedule)
        {
            _widgetService.Delete(item);
        }

        await _searchIndexer.ClearIndexAsync();
        
        // For a null user id, the audit source is the authentication scheme name followed by
        // "user". Otherwise it is the user name of that id, and First throws if the user is not
        // found.
        var userInfo = userId == null
            ? $"{AuthenticationHandlerConstants.UserSchemeName} user"
            : $"{context.Users.First(u => u.Id == userId.Value).UserName}";

        // The delete audit entry carries no change collection, only the message.
        _auditService.ReportSettingsChange(userInfo, $"Dashboard \"{dashboard.Name}\" was deleted.");
    }

    /// <summary>
    /// Saves new widget layouts for one layout type of a dashboard and audits every changed field.
    /// Sizes and positions are compared first, then type-specific widget settings, then nested
    /// graph and bar-chart layouts. Old layouts are captured before the update is written, so the
    /// comparison sees stored and requested values side by side.
    /// </summary>
    public async Task UpdateDashboardWidgetLayouts(int dashboardId, DashboardLayoutType layoutType, PatchLayoutRequest request, int userId)
    {
        // This first context only serves the existence and built-in checks and is disposed before
        // the update starts.
        await using (var context = new ReporterDbContext())
        {
            var dashboardExists = await context.Dashboards.AsNoTracking().AnyAsync(d => d.Deleted == null && d.Id == dashboardId);
            if (!dashboardExists)
            {
                throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
            }

            var asNoTracking = context.Dashboards.AsNoTracking();
            // Embedded dashboards refuse layout edits with AccessDeniedException, unlike
            // UpdateDashboard, which uses BadRequestException.
            var builtIn = await asNoTracking.AnyAsync(d => d.IsBuiltIn && d.Deleted == null && d.Id == dashboardId);
            if (builtIn)
            {
                throw new AccessDeniedException($"You cannot perform this operation. Forbidden for embedded dashboard.");
            }
        }

        // Layout ids and widget captions are captured before the update. They supply fallback
        // captions and the name used in the final message.
        await using var auditContext = new ReporterDbContext();
        var existingLayoutsNames = await auditContext.DashboardWidgetLayouts
            .Include(d => d.DashboardWidget)
            .Where(dwl => dwl.Deleted == null && dwl.Dashboard.Id == dashboardId && dwl.DashboardLayoutType == layoutType)
            .Select(x => new { x.Id, x.DashboardWidget.Caption})
            .ToArrayAsync();

        // The current layouts are read for edit before the update, because reading them afterwards
        // would compare the new values with themselves.
        var request1 = new GetLayoutRequest
        {
            LayoutType = layoutType,
            ForEdit = true
        };
        var existingLayouts = await GetWidgetLayouts(dashboardId, request1, userId);
        // The utility writes the requested layouts and returns the resulting set that is compared
        // below.
        var range = await WidgetsUtility.UpdateWidgetLayouts(dashboardId, layoutType, request.WidgetLayouts, userId);
        
        // Graph and bar-chart differences are gathered in separate collections and nested into the
        // main one at the end.
        var auditChanges = new AuditChangesCollection();
        var graphChanges = new AuditChangesCollection();
        var barChartChanges = new AuditChangesCollection();

        // Old and new layouts are paired by Id in a nested loop, and only matching pairs are
        // compared.
        foreach (var widgetLayouts in existingLayouts.WidgetsLayouts)
        {
            foreach (var widgetLayout in range)
            {
                if (widgetLayouts.Id != widgetLayout.Id)
                {
                    continue;
                }

                // An empty caption falls back to the caption captured before the update. Example:
                // layout 12 with no caption whose widget is "CPU" is labelled "CPU - 12".
                var caption = string.IsNullOrEmpty(widgetLayouts.Caption) ?
                    $"{existingLayoutsNames.First(g => g.Id == widgetLayouts.Id).Caption} - {widgetLayouts.Id}" :
                    $"{widgetLayouts.Caption} - {widgetLayouts.Id}";

                // Each scalar layout field is tracked only when its old and new values differ,
                // keyed by caption and field name.
                if (widgetLayouts.Height != widgetLayout.Height)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - Height", () => widgetLayouts.Height, widgetLayout.Height);
                }
                if (widgetLayouts.Width != widgetLayout.Width)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - Width", () => widgetLayouts.Width, widgetLayout.Width);
                }
                if (widgetLayouts.Page != widgetLayout.Page)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - Page", () => widgetLayouts.Page, widgetLayout.Page);
                }
                if (widgetLayouts.Position != widgetLayout.Position)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - Position", () => widgetLayouts.Position, widgetLayout.Position);
                }
                if (widgetLayouts.PositionX != widgetLayout.PositionX)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - PositionX", () => widgetLayouts.PositionX, widgetLayout.PositionX);
                }
                if (widgetLayouts.PositionY != widgetLayout.PositionY)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - PositionY", () => widgetLayouts.PositionY, widgetLayout.PositionY);
                }
                if (widgetLayouts.BodyHeight != widgetLayout.BodyHeight)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - BodyHeight", () => widgetLayouts.BodyHeight, widgetLayout.BodyHeight);
                }
                if (widgetLayouts.Hidden != widgetLayout.Hidden)
                {
                    auditChanges.TrackInvariantCultureSettingChange($"{caption} - Hidden", () => widgetLayouts.Hidden, widgetLayout.Hidden);
                }

                // The settings type of the old layout picks the case, and the first matching case
                // wins. The requested settings of the same layout id are then cast to that type
                // with as.
                switch (widgetLayouts.Settings)
                {
                    case PredefinedGraphWidgetSettingsBase settings:
                    {
                        var settingsRequest = request.WidgetLayouts.First(l => l.Id == widgetLayout.Id).Settings as PredefinedGraphWidgetSettingsBase;
                        if (settings.Mode != settingsRequest.Mode)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - Mode", () => settings.ModeText, settingsRequest?.ModeText);
                        }
                        if (settings.NumberOfGraphs != settingsRequest.NumberOfGraphs)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - NumberOfGraphs", () => settings.NumberOfGraphs, settingsRequest.NumberOfGraphs);
                        }
                        if (settings.NumberOfPoints != settingsRequest.NumberOfPoints)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - NumberOfPoints", () => settings.NumberOfPoints, settingsRequest.NumberOfPoints);
                        }
                        if (settings.PieViewType != settingsRequest.PieViewType)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - PieViewType", () => settings.PieViewType, settingsRequest.PieViewType);
                        }
                        if (settings.GraphsPlacement != settingsRequest.GraphsPlacement)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - GraphsPlacement", () => settings.GraphsPlacement, settingsRequest.GraphsPlacement);
                        }
                        if (settings.XAxisRange != settingsRequest.XAxisRange)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - XAxisRange", () => settings.XAxisRange, settingsRequest.XAxisRange);
                        }
                        break;
                    }
                    // Top-N graphs compare the same fields as predefined graphs, plus Instance and
                    // OptimizeReadBy.
                    case TopNGraphWidgetSettings settings:
                    {
                        var settingsRequest = request.WidgetLayouts.First(l => l.Id == widgetLayout.Id).Settings as TopNGraphWidgetSettings;
                        if (settings.Mode != settingsRequest.Mode)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - Mode", () => settings.ModeText, settingsRequest?.ModeText);
                        }
                        if (settings.NumberOfGraphs != settingsRequest.NumberOfGraphs)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - NumberOfGraphs", () => settings.NumberOfGraphs, settingsRequest.NumberOfGraphs);
                        }
                        if (settings.NumberOfPoints != settingsRequest.NumberOfPoints)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - NumberOfPoints", () => settings.NumberOfPoints, settingsRequest.NumberOfPoints);
                        }
                        if (settings.PieViewType != settingsRequest.PieViewType)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - PieViewType", () => settings.PieViewType, settingsRequest.PieViewType);
                        }
                        if (settings.GraphsPlacement != settingsRequest.GraphsPlacement)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - GraphsPlacement", () => settings.GraphsPlacement, settingsRequest.GraphsPlacement);
                        }
                        if (settings.XAxisRange != settingsRequest.XAxisRange)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - XAxisRange", () => settings.XAxisRange, settingsRequest.XAxisRange);
                        }
                        // Instance is compared without regard to case, so a change of letter case
                        // alone is not recorded.
                        if (!string.Equals(settings.Instance, settingsRequest.Instance, StringComparison.OrdinalIgnoreCase))
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - Instance", () => settings.Instance, settingsRequest.Instance);
                        }
                        if (settings.OptimizeReadBy != settingsRequest.OptimizeReadBy)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - OptimizeReadBy", () => settings.OptimizeReadBy, settingsRequest.OptimizeReadBy);
                        }

                        break;
                    }
                    // Bar-chart settings compare pie view type, original order, sort direction and
                    // value type.
                    case BarChartWidgetSettingsBase settings:
                    {
                        var settingsRequest = request.WidgetLayouts.First(l => l.Id == widgetLayout.Id).Settings as BarChartWidgetSettingsBase;
                        if (settings.PieViewType != settingsRequest.PieViewType)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - PieViewType", () => settings.PieViewType, settingsRequest.PieViewType);
                        }
                        if (settings.OriginalOrder != settingsRequest.OriginalOrder)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - OriginalOrder", () => settings.OriginalOrder, settingsRequest.OriginalOrder);
                        }
                        if (settings.Increasing != settingsRequest.Increasing)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - Increasing", () => settings.Increasing, settingsRequest.Increasing);
                        }
                        if (settings.ValueType != settingsRequest.ValueType)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - ValueType", () => settings.ValueType, settingsRequest.ValueType);
                        }

                        break;
                    }
                    // Predefined bar charts compare the same four fields as other bar charts.
                    case PredefinedBarChartWidgetSettingsBase settings:
                    {
                        var settingsRequest = request.WidgetLayouts.First(l => l.Id == widgetLayout.Id).Settings as PredefinedBarChartWidgetSettingsBase;
                        if (settings.PieViewType != settingsRequest.PieViewType)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - PieViewType", () => settings.PieViewType, settingsRequest.PieViewType);
                        }
                        if (settings.OriginalOrder != settingsRequest.OriginalOrder)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - OriginalOrder", () => settings.OriginalOrder, settingsRequest.OriginalOrder);
                        }
                        if (settings.Increasing != settingsRequest.Increasing)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - Increasing", () => settings.Increasing, settingsRequest.Increasing);
                        }
                        if (settings.ValueType != settingsRequest.ValueType)
                        {
                            auditChanges.TrackInvariantCultureSettingChange($"{caption} - Widget Configuration - ValueType", () => settings.ValueType, settingsRequest.ValueType);
                        }
                        break;
                    }
                }

                // Graph layouts inside a widget are paired by Id, and differences are recorded
                // under short keys W, H, Px and Py.
                foreach (var graphLayouts in widgetLayouts.Graphs)
                {
                    foreach (var graphLayout in widgetLayout.Graphs)
                    {
                        if (graphLayouts.Id != graphLayout.Id)
                        {
                            continue;
                        }

                        if (graphLayouts.Width != graphLayout.Width)
                        {
                            graphChanges.TrackInvariantCultureSettingChange($"{caption} - W", () => graphLayouts.Width, graphLayout.Width);
                        }
                        if (graphLayouts.Height != graphLayout.Height)
                        {
                            graphChanges.TrackInvariantCultureSettingChange($"{caption} - H", () => graphLayouts.Height, graphLayout.Height);
                        }
                        if (graphLayouts.PositionX != graphLayout.PositionX)
                        {
                            graphChanges.TrackInvariantCultureSettingChange($"{caption} - Px", () => graphLayouts.PositionX, graphLayout.PositionX);
                        }
                        if (graphLayouts.PositionY != graphLayout.PositionY)
                        {
                            graphChanges.TrackInvariantCultureSettingChange($"{caption} - Py", () => graphLayouts.PositionY, graphLayout.PositionY);
                        }
                    }
                }

                // Bar-chart layouts are paired and recorded the same way, in their own collection.
                foreach (var barLayouts in widgetLayouts.BarCharts)
                {
                    foreach (var barLayout in widgetLayout.BarCharts)
                    {
                        if (barLayouts.Id != barLayout.Id)
                        {
                            continue;
                        }

                        if (barLayouts.Width != barLayout.Width)
                        {
                            barChartChanges.TrackInvariantCultureSettingChange($"{caption} - W", () => barLayouts.Width, barLayout.Width);
                        }
                        if (barLayouts.Height != barLayout.Height)
                        {
                            barChartChanges.TrackInvariantCultureSettingChange($"{caption} - H", () => barLayouts.Height, barLayout.Height);
                        }
                        if (barLayouts.PositionX != barLayout.PositionX)
                        {
                            barChartChanges.TrackInvariantCultureSettingChange($"{caption} - Px", () => barLayouts.PositionX, barLayout.PositionX);
                        }
                        if (barLayouts.PositionY != barLayout.PositionY)
                        {
                            barChartChanges.TrackInvariantCultureSettingChange($"{caption} - Py", () => barLayouts.PositionY, barLayout.PositionY);
                        }
                    }
                }
            }
        }

        // The graph and bar collections are nested under fixed headings in the main audit
        // collection.
        auditChanges.TrackSettingChange("Graph Configuration", graphChanges);
        auditChanges.TrackSettingChange("Bar Configuration", barChartChanges);

        // The message names the first captured layout's widget caption. If no layouts of this type
        // existed before the update, First throws after the update has already been saved.
        _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Widget layout for dashboard \"{existingLayoutsNames.First().Caption}\" was edited.", auditChanges);
    }

}
