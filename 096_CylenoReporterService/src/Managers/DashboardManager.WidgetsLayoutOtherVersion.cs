/*
 * Applies a batch of widget positions and sizes to one layout type of a dashboard. The code loads
 * the calling user and the dashboard, rejecting missing, built-in or non-writable dashboards. It
 * then matches each requested widget against the dashboard's live widgets, editing an existing
 * layout row of that type or queuing a new one. All edits and inserts are saved in one SaveChanges
 * call, and then other connected clients are notified.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Context;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Service.Accounts;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Hierarchy;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Shared.Settings;
using Cyleno.Reporter.Shared.Settings.Accounts;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    public async Task UpdateDashboardWidgetsLayout(int dashboardId, DashboardLayoutType layoutType,
        PatchLayoutRequest request, int userId)
    {
        WidgetLayout[] widgets = request.WidgetLayouts;

        List<DashboardWidgetLayout> newLayouts = new List<DashboardWidgetLayout>();
        List<DashboardWidgetLayout> updateLayouts = new List<DashboardWidgetLayout>(widgets.Length);

        await using var context = new ReporterDbContext();

        CommonUser user = await GetUserWithRoles(context, userId);

        // Read without tracking because the dashboard is only used for the checks and its name,
        // never saved.
        Dashboard? dashboard = await context.Dashboards
            .AsNoTracking()
            .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId);

        if (dashboard == null)
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found", 404);
        if (dashboard.IsBuiltIn)
            throw new BadRequestException("Unable to perform this operation to embedded dashboard");

        ThrowIfNoWriteAccess(dashboard, user);

        // Tracked with their layouts, so edits to those layout rows are persisted. Deleted widgets
        // and widgets from other dashboards are left out, so requesting them gives the 404 below.
        Dictionary<int, DashboardWidget> ws = await context.DashboardWidgets
            .Include(w => w.DashboardWidgetLayouts)
            .Where(d => d.Deleted == null && d.DashboardId == dashboardId)
            .ToDictionaryAsync(k => k.Id, v => v);

        AuditChangesCollection changes = new AuditChangesCollection();

        foreach (WidgetLayout newLayout in widgets)
        {
            // Throws before anything is saved, so one unknown widget ID aborts the whole batch
            // with no changes written.
            if (!ws.ContainsKey(newLayout.WidgetId))
                throw new ObjectNotFoundException($"Widget with ID \"{newLayout.WidgetId}\" not found", 404);

            ICollection<DashboardWidgetLayout> layouts = ws[newLayout.WidgetId].DashboardWidgetLayouts;
            // SingleOrDefault throws if a widget has two layouts of this type.
            DashboardWidgetLayout? updateLayout = layouts.SingleOrDefault(w => w.LayoutType == layoutType);

            if (updateLayout == null)
            {
                newLayouts.Add(new DashboardWidgetLayout
                {
                    WidgetId = newLayout.WidgetId,
                    LayoutType = layoutType,
                    X = newLayout.X,
                    Y = newLayout.Y,
                    Height = newLayout.Height,
                    Width = newLayout.Width
                });
                continue;
            }

            // If a widget ID repeats in the request, these assignments hit the same tracked row,
            // so the last values win.
            updateLayout.X = newLayout.X;
            updateLayout.Y = newLayout.Y;
            updateLayout.Width = newLayout.Width;
            updateLayout.Height = newLayout.Height;

            updateLayouts.Add(updateLayout);
            // Recorded once per updated widget; newly created layouts add no audit entry.
            _auditCollection.ReportAdminAction(AuditSource.GetSource(),
                $"Layout of widgets on the dashboard \"{dashboard.Name}\" was changed.",
                nameof(UpdateDashboardWidgetsLayout));
        }

        context.DashboardWidgetLayouts.UpdateRange(updateLayouts);
        await context.DashboardWidgetLayouts.AddRangeAsync(newLayouts);
        await context.SaveChangesAsync();

        // The current client is excluded from the notification.
        await _hubNotifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Updated, dashboardId, _clientManager.GetClientsExceptCurrent(_hubNotifier));
    }
}
