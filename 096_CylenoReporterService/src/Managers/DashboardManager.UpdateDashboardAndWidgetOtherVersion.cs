/*
 * Applies partial updates to a dashboard's own settings and to one widget's name, layout and
 * parameters, using a new ReporterDbContext for each call. Each method loads its target, rejects
 * dashboards that are missing, soft-deleted or built in, and checks write access. It records every
 * old/new pair in an audit change collection. Only when that collection is non-empty does it stamp
 * the author, save, and write audit records. Dashboard updates report through the audit service
 * and notify other clients only on change, while widget updates write a widget audit event and
 * always notify. Both methods clear the cache index without awaiting it.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Backup.SyslogClient.Models;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Db;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Common.Audit;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Views;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Contracts.Generators;
using Cyleno.Reporter.Service.Contracts.Interop;
using Cyleno.Reporter.Service.Services.Dependencies;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Dependencies;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using ViewDescriptor = Cyleno.Reporter.Service.Contracts.Interop.ViewDescriptor;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    /// <summary>
    /// Applies only the fields the patch carries: a non-empty Name, a non-null Description, a
    /// positive LayoutDefault, and Starred when it has a value. Write access is checked once per
    /// setting field present, so a request carrying only Starred needs no write access. Returns the
    /// mapped dashboard with restriction data and the caller's starred flag.
    /// </summary>
    public async Task<DashboardInfo> UpdateDashboard(
        int dashboardId,
        DashboardPatchRequest updateParameters,
        UserIdentity identity,
        CancellationToken cancel)
    {
        // FinishOperationText is set further down to record whether anything changed.
        using var logOperation = Logger.Operation($"Id:{dashboardId} Update:{updateParameters.ToJsonSafe()}");

        DashboardInfo? updatedDashboard = null;
        await using (var dbContext = new ReporterDbContext())
        {
            // The user id is needed to load the user and roles that the write-access checks use.
            if (identity.UserId == null)
            {
                throw new InvalidOperationException("User Id not found");
            }
            
            var user = await GetUserWithRoles(dbContext, identity.UserId.Value);

            // Soft-deleted dashboards, those with Deleted set, are treated as not found.
            var dashboard = await dbContext.Dashboards
                .Include(d => d.PublicAccess)
                .FirstOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancel);

            if (dashboard == null)
            {
                throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
            }

            if (dashboard.IsBuiltIn)
            {
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");
            }

            IValueChangeCollection collection = new AuditChangesCollection();

            if (updateParameters.Name.NotEmpty())
            {
                ThrowIfNoWriteAccess(dashboard, user);

                // Name uniqueness is case-insensitive and only counts non-deleted dashboards. A
                // match on this same dashboard is allowed, so renaming "Ops" to "OPS" passes.
                var isDashboardExists = await dbContext.Dashboards.AsNoTracking().FirstOrDefaultAsync(d => d.Deleted == null && d.Name.ToLower() == updateParameters.Name.ToLower(), cancel);

                if (isDashboardExists != null && isDashboardExists.Id != dashboardId)
                {
                    throw new ObjectAlreadyExistException($"Dashboard with name \"{updateParameters.Name}\" already exists");
                }

                collection = collection.TrackSettingChange(
                    nameof(Dashboard.Name), 
                    dashboard.Name, 
                    updateParameters.Name);
                dashboard.Name = updateParameters.Name;
            }
            
            if (updateParameters.Description != null)
            {
                ThrowIfNoWriteAccess(dashboard, user);
                
                collection = collection.TrackSettingChange(
                    nameof(Dashboard.Description),
                    dashboard.Description,
                    updateParameters.Description);
                dashboard.Description = updateParameters.Description;
            }
            
            // LayoutDefault is nullable. The comparison is false for null, zero and negative
            // values, so those leave the layout unchanged.
            if (updateParameters.LayoutDefault > 0)
            {
                ThrowIfNoWriteAccess(dashboard, user);

                collection = collection.TrackSettingChange(
                    nameof(Dashboard.LayoutDefault),
                    dashboard.LayoutDefault,
                    updateParameters.LayoutDefault.Value);
                dashboard.LayoutDefault = updateParameters.LayoutDefault.Value;
            }

            if (updateParameters.Starred.HasValue)
            {
                // Starring is kept per user by the profile service, not on the dashboard entity.
                // It is tracked only when the service returns true, and the old value is taken as
                // the opposite of the requested one.
                if (await _userProfileService.SetDashboardStarred(dashboard.Id, updateParameters.Starred.Value, identity, cancel))
                {
                    collection = collection.TrackSettingChange(
                        nameof(DashboardInfo.Starred),
                        !updateParameters.Starred.Value,
                        updateParameters.Starred.Value);
                }
            }

            // With nothing tracked, the author stamp, save, audit report and notification are all
            // skipped, but the response is still built below.
            if (collection.IsEmpty())
            {
                logOperation.FinishOperationText = "No changes";
            }
            else
            {
                // Author is tracked only after other changes exist, so it never makes the
                // collection non-empty by itself.
                collection = collection.TrackSettingChange(
                    nameof(Dashboard.Author),
                    oldValue: dashboard.Author,
                    newValue: user.Name);
                dashboard.Author = user.Name;

                dbContext.Update(dashboard);
                await dbContext.SaveChangesAsync(cancel);

                _auditService.ReportSettingsChange(
                    AuditSource.GetSource(),
                    $"Dashboard \"{dashboard.Name}\" was changed.",
                    collection,
                    dashboard.GetAuditAttributes());

                // Every connected client except the current one is told that this dashboard
                // changed.
                await _notifier.Notify(
                    NotificationTopic.Dashboard,
                    NotificationEventType.Updated,
                    dashboardId,
                    _clientConnectionProvider.GetClientsExceptCurrent(_notifier));
                logOperation.FinishOperationText = "Updated";
            }

            // Mapping happens after the save, so the response shows the new values. Restriction
            // type, scheduling availability and starred state then overwrite what the mapper
            // produced.
            updatedDashboard = Mapper.Map<DashboardInfo>(dashboard);
            var restrictions = await _dashboardPermissionService.GetDashboardRestrictionsInfoAsync(dashboard.Id, cancel);
            updatedDashboard.RestrictionType = restrictions.RestrictionType;
            updatedDashboard.SchedulingAvailable = restrictions.SchedulingAvailable;
            updatedDashboard.Starred = await _userProfileService.IsDashboardStarred(dashboard.Id, identity, cancel);

            // The cache index clear is not awaited, and it runs on every successful call,
            // including calls with no changes.
            _cachingClient.ClearIndexAsync().Forget();
        }

        return updatedDashboard;
    }
    
    /// <summary>
    /// Always sets the widget name. It updates layout and parameters only when the request includes
    /// them.
    /// </summary>
    public async Task UpdateWidget(
        int dashboardId,
        int widgetId,
        WidgetUpdateRequest request,
        int userId,
        CancellationToken cancellationToken)
    {
        using var operation = Logger.Operation($"dashboardId:{dashboardId}, widgetId:{widgetId}, payload:{request.ToJsonSafe()}");

        await using (var dbContext = new ReporterDbContext())
        {
            var user = await GetUserWithRoles(dbContext, userId);

            // Loaded without tracking, this dashboard is used only for checks and for widget
            // membership. The widget itself is loaded separately with tracking so it can be saved.
            var dashboard = await dbContext.Dashboards.AsNoTracking()
                .Include(wdb => wdb.Widgets).ThenInclude(w => w.Parameters)
                .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancellationToken);

            var modeInformation = await _operationModeService
                .GetOperationModeInformationAsync(cancellationToken);
            // A dashboard whose server type belongs to an unavailable mode is reported as not
            // found, exactly like a missing one. If the mode information is null, both VBR and VBA
            // dashboards are rejected.
            if (dashboard == null ||
                modeInformation is not { VbrAvailable: true } && dashboard.ServerType == (int)ServerType.Vbr ||
                modeInformation is not { VbaAvailable: true } && dashboard.ServerType == (int)ServerType.Vba)
            {
                throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
            }
            if (dashboard.IsBuiltIn)
            {
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");
            }

            ThrowIfNoWriteAccess(dashboard, user);

            // Checking membership in this dashboard's widgets stops a widget id from another
            // dashboard being updated through this one.
            var widget = dashboard.Widgets.Any(w => w.Id == widgetId)
                ? await dbContext.DashboardWidgets.Include(x => x.Parameters).FirstOrDefaultAsync(x => x.Id == widgetId)
                : null;
            if (widget == null)
            {
                throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" not found");
            }
            
            // The extension widget is matched by template id. Its item's parameters are keyed by
            // name below, and ToDictionary throws if two parameters share a name.
            var extensionWidget = await dbContext.ExtensionItemWidgets
                .Include(w => w.ExtensionItem).ThenInclude(i => i.Extension)
                .Include(w => w.ExtensionItem).ThenInclude(i => i.Parameters)
                .FirstOrDefaultAsync(w => w.WidgetTemplateId == widget.WidgetTemplateId, cancellationToken: cancellationToken);
            var defaultWidgetParameterValues = await _reportsService.GetWidgetParametersDefaultValues(extensionWidget);
            
            var extensionWidgetTemplateParams = extensionWidget!.ExtensionItem.Parameters
                .ToDictionary(p => p.Name);

            IValueChangeCollection collection = new AuditChangesCollection();
            // Name is tracked and assigned on every call, so whether it counts as a change depends
            // on TrackSettingChange.
            collection = collection.TrackSettingChange(nameof(Widget.Name), widget.Name, request.Name);
            widget.Name = request.Name.TrimToLimit(255);
            
            // Starts as the widget's current parameters and is replaced by UpdateParameters'
            // result when parameters are sent. The audit details take their parameter snapshot
            // from this list, ordered by id.
            var widgetParameters = widget.Parameters.ToList();

            if (request.Layout is not null)
            {
                UpdateLayout(
                    widget,
                    request.Layout.Width,
                    request.Layout.Height,
                    modeInformation,
                    collection);
            }
            
            if (request.Parameters is not null)
            {
                widgetParameters = UpdateParameters(
                        widget,
                        request.Parameters,
                        extensionWidgetTemplateParams,
                        defaultWidgetParameterValues,
                        dbContext,
                        collection);
            }

            // The same count decides both the finishing text and whether the audit event and save
            // happen.
            operation.FinishOperationText = collection.Count > 0
                ? "Settings updated"
                : "No changes";

            if (collection.Count > 0)
            {
                // The author entry takes the dashboard's previous author as its old value.
                collection = collection.TrackSettingChange(
                    nameof(Widget.Author),
                    dashboard.Author,
                    user.Name);

                dbContext.Update(widget);
                // The event is inserted before SaveChangesAsync, and aggregation runs only after
                // that save. The Event value is parsed from the request type's name, so it relies
                // on WidgetOperationType having a member with that name.
                await dbContext.WidgetAuditEventStore.InsertAsync(
                    newEvent => newEvent with
                    {
                        WidgetId = widget.Id,
                        UserId = userId,
                        UserName = user.Name,
                        TimestampUtc = _timeService.GetUtc(),
                        Event = Enum.Parse<WidgetOperationType>(nameof(WidgetUpdateRequest)),
                        DetailedEvent = WidgetOperationType.WidgetSettingsChanged,
                        Details = _auditSourceGenerator.GetFields(
                            collection, 
                            widgetParameters
                                .OrderBy(p => p.Id)
                                .Select(p => p.Info<DashboardWidgetParameterValue>())
                                .ToArray())
                    },
                    cancellationToken);

                await dbContext.SaveChangesAsync(cancellationToken);
                await dbContext.WidgetAuditEventStore.PerformAggregationAsync(cancellationToken);
            }
            
            dashboard.Author = user.Name;
            await dbContext.SaveChangesAsync(cancellationToken);
        }

        // Notification and cache clearing happen after the context is disposed, on every call that
        // gets this far, whether or not anything changed.
        await _notifier.Notify(
            NotificationTopic.Dashboard,
            NotificationEventType.Updated,
            dashboardId,
            _clientConnectionProvider.GetClientsExceptCurrent(_notifier));
        
        _cachingClient.ClearIndexAsync().Forget();
    }
}
