/*
 * Updates one widget on a dashboard. The request is checked first: parameter IDs must be unique
 * and layouts valid. The method then loads the dashboard, checks the licence and write access, and
 * loads the widget with its parameter values, layouts and template parameters. It may switch the
 * widget to a new template, then stores the validated parameter values and the layouts. All edits
 * and an audit event row are saved in one SaveChangesAsync call. After that the widget data is
 * refreshed, other clients are notified, a settings-change audit entry is written and the search
 * index is cleared without waiting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Constants;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    [UnprivilegedApiMethod(false)]
    public async Task UpdateDashboardWidget(int dashboardId, int widgetId, WidgetUpdateRequest request,
        int userId, CancellationToken cancellationToken)
    {
        await using ReporterDbContext db = new ReporterDbContext();
        CommonUser user = await GetUserWithRoles(db, userId);

        HashSet<int> parameterIds = new HashSet<int>();
        foreach (WidgetParameterValue parameter in request.Parameters)
        {
            // Add returns false for an ID already seen, so IDs 3, 5, 3 fail on the second 3,
            // before any database read.
            if (!parameterIds.Add(parameter.WidgetParameterId))
            {
                throw new BadRequestException($"Duplicated widget parameter ID \"{parameter.WidgetParameterId}\"");
            }
        }

        // Layouts are checked before any database lookup, so an invalid request costs no query.
        ThrowIfInvalidLayouts(request.Layouts);

        // A dashboard with Deleted set counts as not found.
        Dashboard? dashboard =
            await db.Dashboards.SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null,
                cancellationToken);

        if (dashboard is null)
        {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
        }

        OperationModeInformation operationMode = await _licenseInformationManager.GetLicenseInfo(cancellationToken);
        // The licence is checked against the template named in the request, not the one the widget
        // has now.
        if (!await RestrictionsChecker.ExtensionItemAvailable(db, request.WidgetTemplateId, operationMode.LicenseType))
        {
            throw new IncompatibleLicenseException(
                $"You cannot modify this widget with {operationMode.LicenseType} license");
        }

        // Write access is checked on the dashboard before the widget itself is loaded.
        ThrowIfNoWriteAccess(dashboard, user);

        // These includes matter later: the parameter lookup, the layout lookup and the template
        // dictionary in the else branch all search these loaded collections in memory. The widget
        // must belong to dashboardId and must not be deleted.
        DashboardWidget? dashboardWidget = await db.DashboardWidgets
            .Include(w => w.DashboardWidgetParameterValues)
            .Include(w => w.DashboardWidgetLayouts)
            .Include(w => w.ExtensionItemWidget)
            .ThenInclude(t => t.ExtensionItem)
            .ThenInclude(e => e.ExtensionItemParameters)
            .ThenInclude(p => p.ExtensionParameterType)
            .FirstOrDefaultAsync(w => w.Id == widgetId && w.DashboardId == dashboardId && w.Deleted == null,
                cancellationToken);

        if (dashboardWidget is null)
        {
            throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" not found");
        }

        IValueChangeCollection propertiesChanges;

        // The template ID and caption are read for the audit before either is changed below.
        propertiesChanges =
            new AuditChangesCollection()
                .TrackSettingChange(nameof(dashboardWidget.ExtensionItemWidgetId), dashboardWidget.ExtensionItemWidgetId,
                    request.WidgetTemplateId)
                .TrackSettingChange(nameof(dashboardWidget.Caption), dashboardWidget.Caption, request.Caption);

        Dictionary<string, ExtensionItemParameter> templateParameters;

        // The template is switched only for a positive ID that differs from the current one. A
        // WidgetTemplateId of 0 keeps the current template and its stored values.
        if (request.WidgetTemplateId > 0 &&
            dashboardWidget.ExtensionItemWidgetId != request.WidgetTemplateId)
        {
            // With the old template's values cleared, the lookup in the loop finds nothing, so
            // every parameter is added as a new row.
            dashboardWidget.DashboardWidgetParameterValues.Clear();

            ExtensionItemWidget? extensionItemWidget = await db.ExtensionItemWidgets
                .Include(t => t.ExtensionItem)
                .ThenInclude(e => e.ExtensionItemParameters)
                .ThenInclude(p => p.ExtensionParameterType)
                .FirstOrDefaultAsync(e => e.Id == request.WidgetTemplateId, cancellationToken)
                                            ?? throw new ObjectNotFoundException(
                                                $"Widget template with ID \"{request.WidgetTemplateId}\" not found");

            dashboardWidget.ExtensionItemWidget = extensionItemWidget;

            // Names are compared case-sensitively. ToDictionary throws if a template has two
            // parameters with the same name.
            templateParameters = extensionItemWidget.ExtensionItem.ExtensionItemParameters
                .ToDictionary(k => k.Name, v => v, StringComparer.InvariantCulture);
        }
        else
        {
            templateParameters = dashboardWidget.ExtensionItemWidget.ExtensionItem.ExtensionItemParameters
                .ToDictionary(k => k.Name, v => v, StringComparer.InvariantCulture);
        }

        List<DashboardWidgetParameterValue> updatedExisting = new List<DashboardWidgetParameterValue>(request.Parameters.Length);
        List<DashboardWidgetParameterValue> addedNew = new List<DashboardWidgetParameterValue>();

        // The validator returns a name-to-value map. These names, not the IDs in the request,
        // drive the loop below.
        IDictionary<string, string> parameters = await _widgetParameterValidator.ValidateInputWidgetParameters(request.WidgetTemplateId,
            request.Parameters.ToList(), userId);
        AuditChangesArray parametersChange = new AuditChangesArray(
            new Dictionary<string, string> { { "identifier", "Parameters" } }, AuditChangeType.Modified);
        foreach ((string? name, string? newParameterValue) in parameters)
        {
            // A validated name that is missing from the chosen template rejects the whole request,
            // and nothing has been saved yet.
            if (!templateParameters.TryGetValue(name, out ExtensionItemParameter? templateParameter))
            {
                throw new BadRequestException($"Template of widget \"{request.WidgetTemplateId}\" does not contain "
                                              + $"template parameter with name \"{name}\"");
            }

            // SingleOrDefault throws if two stored values point at the same template parameter.
            DashboardWidgetParameterValue? existingParameterValue =
                dashboardWidget.DashboardWidgetParameterValues.SingleOrDefault(p =>
                    p.ExtensionItemParameterId == templateParameter.Id);

            // A parameter new to the widget is recorded as a change from null.
            parametersChange.TrackSettingChange(name, existingParameterValue?.Value, newParameterValue);

            if (existingParameterValue is not null)
            {
                existingParameterValue.Value = newParameterValue;
                updatedExisting.Add(existingParameterValue);
            }
            else
            {
                addedNew.Add(new DashboardWidgetParameterValue
                {
                    DashboardWidgetId = widgetId, ExtensionItemParameterId = templateParameter.Id,
                    Value = newParameterValue
                });
            }
        }

        // A null Layouts leaves stored layouts untouched. Layouts of types not in the request are
        // kept as they are.
        if (request.Layouts is not null)
        {
            List<DashboardWidgetLayout> addedNewLayouts = new List<DashboardWidgetLayout>();
            List<DashboardWidgetLayout> changedLayouts = new List<DashboardWidgetLayout>();
            foreach (WidgetLayoutInfo? layout in request.Layouts)
            {
                // Layouts are matched by LayoutType; two stored layouts of one type make
                // SingleOrDefault throw.
                DashboardWidgetLayout? existingLayout = dashboardWidget.DashboardWidgetLayouts
                    .SingleOrDefault(l => l.LayoutType == layout.LayoutType);
                if (existingLayout is null)
                {
                    addedNewLayouts.Add(new DashboardWidgetLayout
                    {
                        WidgetId = dashboardWidget.Id,
                        LayoutType = layout.LayoutType,
                        X = layout.X,
                        Y = layout.Y,
                        Width = layout.Width,
                        Height = layout.Height
                    });
                }
                else
                {
                    // LayoutType is reassigned the value it was matched on, so only the position
                    // and size change.
                    existingLayout.LayoutType = layout.LayoutType;
                    existingLayout.X = layout.X;
                    existingLayout.Y = layout.Y;
                    existingLayout.Width = layout.Width;
                    existingLayout.Height = layout.Height;

                    changedLayouts.Add(existingLayout);
                }
            }

            await db.DashboardWidgetLayouts.AddRangeAsync(addedNewLayouts, cancellationToken);
            db.DashboardWidgetLayouts.UpdateRange(changedLayouts);
        }

        // New rows are added to the context only; nothing reaches the database until
        // SaveChangesAsync.
        await db.DashboardWidgetParameterValues.AddRangeAsync(addedNew, cancellationToken);

        dashboardWidget.Caption = request.Caption;

        // The widget and the updated values are marked modified, so the single save below writes
        // them.
        db.DashboardWidgets.Update(dashboardWidget);
        db.DashboardWidgetParameterValues.UpdateRange(updatedExisting);

        // The event takes the new caption and, after a switch, the new template's ID and display
        // name.
        AuditWidgetsEvent widgetsEvent = new AuditWidgetsEvent
        {
            EventTime = DateTimeOffset.Now,
            UserId = userId,
            WidgetId = dashboardWidget.Id,
            WidgetName = dashboardWidget.Caption,
            EventType = WidgetsEventType.Modify,
            Info = null,
            Status = EventStatus.Success,
            WidgetTypeId = dashboardWidget.ExtensionItemWidget.Id,
            WidgetTypeName = dashboardWidget.ExtensionItemWidget.DisplayName
        };

        await db.AuditWidgetsEvents.AddAsync(widgetsEvent, cancellationToken);

        // One save commits parameter values, layouts, the widget and the audit event together; a
        // failure here stores none of them.
        await db.SaveChangesAsync(cancellationToken);

        // The refresh and the notification come after the save, so they see the committed state.
        await _widgetDataManager.UpdateWidget(dashboardWidget.Id);

        // Every connected client except the one making this request is told the widget changed.
        await _notificationHub.Notify(NotificationTopic.WidgetState, NotificationEventType.WidgetUpdated, dashboardId,
            _notificationClients.GetClientsExceptCurrent(_notificationHub));

        // The parameter diffs are added to the property changes only now, once the save has
        // succeeded.
        propertiesChanges.Add(new AuditChangesArrayList("Parameters", new[] { parametersChange }));

        _auditLogger.ReportSettingsChange(AuditSource.GetSource(),
            $"Dashboard widget \"{dashboardWidget.Caption}\" located on the dashboard \"{dashboard.Name}\" was changed.",
            propertiesChanges, dashboardWidget.GetAuditAttributes());

        // Forget starts the index clearing without awaiting it, so the method returns before it
        // finishes.
        _searchIndex.ClearIndexAsync().Forget();
    }
}
