/*
 * Adds a widget built from a widget template to a dashboard the user may edit. It first checks the
 * request, the dashboard, the template, the license and the input parameters. The widget, its
 * parameter values and any layouts are written in one SaveChanges call. The widget is then
 * reloaded with its template, links, layouts and parameter types to build the response. Afterwards
 * a creation audit event is saved in a second SaveChanges call, the widget is registered with the
 * widget diff service, other clients are notified, a settings-change audit is reported and an info
 * cache index clear is started. One database context is used for the whole call and disposed when
 * it ends.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System.Threading;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.PermissionsChecker;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.SortAndFind.Abstractions.Filters;
using Enum = System.Enum;
using IWidgetDifService = Cyleno.Reporter.Shared.Interfaces.IWidgetDifService;
using IDashboardManager = Cyleno.Reporter.Shared.Interfaces.IDashboardManager;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.PackInstaller;
using Cyleno.Reporter.Shared.Infos.Domain;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Entities.CompoundPrimaryKeys;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers
{

    public partial class DashboardManager : IDashboardManager
    {


        /// <summary>
        /// Throws BadRequestException for duplicate parameter IDs, a built-in dashboard, a built-in
        /// template module or an unknown parameter name. Throws ObjectNotFoundException with 404
        /// for a missing or soft-deleted dashboard or a missing template. Throws
        /// IncompatibleLicenseException when the license does not allow the template's extension
        /// item.
        /// </summary>
        public async Task<WidgetDetailsInfo> CreateDashboardWidget(int dashboardId, WidgetCreateRequest request, int userId, CancellationToken cancellationToken)
        {
            await using var db = new ReporterDbContext();

            // The user is loaded with roles so the write access check further down can use them.
            CommonUser user = await GetUserWithRoles(db, userId);

            // Duplicate parameter IDs are rejected before any dashboard or template lookup; for
            // example, IDs 3, 5, 3 throw on the second 3.
            HashSet<int> parameters = new HashSet<int>();
            foreach(WidgetParameterValue parameter in request.Parameters)
                if (parameters.Contains(parameter.WidgetParameterId))
                    throw new BadRequestException($"Duplicated widget parameter ID \"{parameter.WidgetParameterId}\"");
                else
                    parameters.Add(parameter.WidgetParameterId);

            ThrowIfInvalidLayouts(request.Layouts);

            // A dashboard whose Deleted value is set counts as not found, the same as a missing
            // ID.
            Entities.Reporter.Dashboards.Dashboard dashboard = await db.Dashboards
                .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancellationToken: cancellationToken);
            if (dashboard == null)
                throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found", StatusCodes.Status404NotFound);
            if (dashboard.IsBuiltIn)
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");

            ThrowIfNoWriteAccess(dashboard, user);

            // The template is read without tracking. The includes supply the module's IsBuiltIn
            // flag, the license check's item ID and the parameter definitions used below.
            ExtensionItemWidget widget = await db.ExtensionItemWidgets
                .Include(e => e.ExtensionItem.ExtensionModule)
                .Include(e => e.ExtensionItem.ExtensionItemParameters)
                .ThenInclude(p => p.ExtensionParameterType)
                .AsNoTracking()
                .SingleOrDefaultAsync(e => e.Id == request.WidgetTemplateId, cancellationToken: cancellationToken);
            if (widget == null)
                throw new ObjectNotFoundException($"Widget template with ID \"{request.WidgetTemplateId}\" not found", StatusCodes.Status404NotFound);
            if (widget.ExtensionItem.ExtensionModule.IsBuiltIn)
                throw new BadRequestException("Unable to perform this operation to embedded widget template");

            ExtensionItem parent = widget.ExtensionItem;

            OperationModeInformation license = await licenseService.GetLicenseInfo(cancellationToken);

            if (!await RestrictionsChecker.ExtensionItemAvailable(db, parent.Id, license.LicenseType))
                throw new IncompatibleLicenseException($"You cannot create this widget with {license.LicenseType} license");

            List<DashboardWidgetParameterValue> parameterValues = new List<DashboardWidgetParameterValue>(request.Parameters.Length);

            // Only parameters whose value comes from input are keyed, by name with
            // culture-invariant case-sensitive comparison. ToDictionary throws if two such
            // parameters share a name.
            Dictionary<string, ExtensionItemParameter> parameterTemplates = parent.ExtensionItemParameters
                .Where(k => k.IsValueFromInput)
                .ToDictionary(k => k.Name, v => v,
                StringComparer.InvariantCulture);
            // The validated values come back keyed by parameter name. Each name must match an
            // input parameter of the template, or the loop below throws.
            IDictionary<string, string> inputParameters = await widgetParametersManager.ValidateInputWidgetParameters(widget.Id, request.Parameters.ToList(), userId);

            AuditChangesArray parametersChanges = new AuditChangesArray(new Dictionary<string, string>()
            {
                { "identifier", "Parameters" }
            }, Shared.Audit.AuditChangeType.Set);

            foreach (var (name, value) in inputParameters)
            {
                if (!parameterTemplates.TryGetValue(name, out var extensionItemParameter))
                    throw new BadRequestException($"Widget template parameter with name \"{name}\" not found");

                // Each value is recorded as a set change inside the "Parameters" audit array,
                // which is later nested in the widget's change collection.
                parametersChanges.TrackSettingChange(name, newValue: value);

                parameterValues.Add(new DashboardWidgetParameterValue
                {
                    ExtensionItemParameterId = extensionItemParameter.Id,
                    Value = value
                });
            }

            // Parameter values are attached through the navigation collection, so EF inserts them
            // with the widget and fills in their widget foreign key on save.
            var newWidget = new Entities.Reporter.Dashboards.DashboardWidget
            {
                DashboardId = dashboard.Id,
                Caption = request.Caption,
                ExtensionItemWidgetId = request.WidgetTemplateId,
                DashboardWidgetParameterValues = parameterValues,
            };
            IValueChangeCollection valueChanges = new AuditChangesCollection()
                .TrackSettingChange(nameof(newWidget.Caption), newValue: newWidget.Caption)
                .TrackSettingChange(nameof(newWidget.ExtensionItemWidgetId), newValue: newWidget.ExtensionItemWidgetId);
            // The result of TrackSettingChange is reassigned before Add is called on it.
            valueChanges = valueChanges.TrackSettingChange(nameof(newWidget.DashboardId), newValue: newWidget.DashboardId);
            valueChanges.Add(new AuditChangesArrayList("Parameters", [parametersChanges]));

            // AddAsync only starts tracking the widget; it gets its generated ID at the
            // SaveChanges call below.
            var entry = await db.DashboardWidgets.AddAsync(newWidget, cancellationToken);

            if (request.Layouts != null)
            {
                // Layouts point to the tracked widget entity rather than an ID, because the ID
                // does not exist until the save.
                var layouts = request.Layouts.Select(l => new DashboardWidgetLayout
                {
                    DashboardWidget = entry.Entity,
                    DeviceId = l.DeviceTypeId,
                    ExtensionPolygonId = l.VisualizationPolygonId
                }).ToList();
                await db.AddRangeAsync(layouts, cancellationToken);
            }

            // Widget, parameter values and layouts are saved together; after this, entry.Entity.Id
            // holds the new key.
            await db.SaveChangesAsync(cancellationToken);

            // The reload brings the template, its links and link parameter maps, layouts and
            // parameter types that the response builder and audit attributes read.
            var widgetEntity = await db.DashboardWidgets
                .Include(w => w.ExtensionItemWidget)
                .ThenInclude(e => e.ExtensionItemWidgetLinks)
                .ThenInclude(l => l.WidgetLinkParametersMaps)
                .Include(w => w.ExtensionItemWidget.ExtensionItem)
                .Include(w => w.DashboardWidgetLayouts)
                .Include(w => w.DashboardWidgetParameterValues)
                .ThenInclude(p => p.ExtensionItemParameter)
                .ThenInclude(e => e.ExtensionParameterType)
                .AsNoTracking()
                .Where(w => w.Deleted == null && w.DashboardId == dashboardId)
                .SingleOrDefaultAsync(w => w.Id == entry.Entity.Id, cancellationToken: cancellationToken);

            // The audit event takes its caption and template name from the reloaded entity. It is
            // saved separately from the widget, so the widget is already stored when this save
            // runs.
            AuditWidgetsEvent auditEvent = new()
            {
                EventTime = DateTimeOffset.Now,
                UserId = userId,
                WidgetId = widgetEntity.Id,
                WidgetName = widgetEntity.Caption,
                EventType = WidgetsEventType.Create,
                Info = null,
                Status = EventStatus.Success,
                WidgetTypeId = widgetEntity.ExtensionItemWidget.Id,
                WidgetTypeName = widgetEntity.ExtensionItemWidget.DisplayName
            };
            await db.AuditWidgetsEvents.AddAsync(auditEvent, cancellationToken);
            await db.SaveChangesAsync(cancellationToken);

            await widgetDifService.AddWidget(widgetEntity.Id);

            // Other connected clients get a dashboard-updated notification; the current client is
            // left out.
            await hubNotificationService.Notify(NotificationTopic.Dashboard, NotificationEventType.Updated, dashboardId, notificationClientsProvider.GetClientsExceptCurrent(hubNotificationService));

            auditManager.ReportSettingsChange(
                AuditSource.GetSource(),
                $"Dashboard widget \"{widgetEntity.Caption}\" was added to the dashboard \"{dashboard.Name}\".",
                valueChanges,
                attributes: widgetEntity.GetAuditAttributes()
            );

            // The cache clear task is handed to Forget instead of being awaited, so the response
            // does not wait for it.
            LogExtensions.Forget(infoCache.ClearIndexAsync());

            // The response is built from the reloaded entity and the license type read earlier.
            WidgetDetailsInfo widgetDetailsInfo = await CreateWidgetDetailsInfo(widgetEntity, license.LicenseType);

            return widgetDetailsInfo;
        }
    }
}
