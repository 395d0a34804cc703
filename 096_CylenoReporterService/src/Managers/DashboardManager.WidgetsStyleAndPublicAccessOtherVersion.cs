/*
 * Handles the widget, style, public-access and link-share operations of dashboards. Each method
 * opens its own ReporterDbContext, loads the dashboard while skipping soft-deleted rows (Deleted
 * set), and, in most methods, checks access. Reads go through GetUserContext and
 * ThrowIfNoReadAccess, with an optional shared dashboard ID; writes go through GetUserWithRoles
 * and ThrowIfNoWriteAccess. Writing methods report to the audit service, save, and only then call
 * the widget service and notify other clients, so those steps act on stored data. Built-in
 * dashboards reject widget changes and public-access changes with BadRequestException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.ResourceManagement;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Dashboards;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.SortAndFind;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Shared.Settings;

namespace Cyleno.Reporter.Service.Managers
{
   public partial class DashboardManager : IDashboardManager
   {
      /// <summary>
      /// Read-only path: the dashboard is loaded with AsNoTracking, read access is checked, then
      /// the widget is loaded with its whole related graph, and the license type is passed on to
      /// CreateWidgetDetailsInfo to build the result.
      /// </summary>
      public async Task<WidgetDetailsInfo> GetDashboardWidgetDetails(int dashboardId, int widgetId, int? sharedDashboardId, int userId, CancellationToken cancellationToken)
      {
         // The context lives for this call only and is disposed asynchronously when the method
         // returns, including when it throws.
         await using var context = new ReporterDbContext();
         var dashboard = await context.Dashboards
            .AsNoTracking()
            .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId, cancellationToken);

         if (dashboard == null)
         {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
         }

         var userContext = await GetUserContext(userId, context, cancellationToken);
         // The optional sharedDashboardId is passed to the access check, so a caller may be judged
         // by a shared dashboard rather than only by this one.
         await ThrowIfNoReadAccess(dashboard, userContext, sharedDashboardId);

         // Filtering on DashboardId before matching widgetId means an ID that belongs to another
         // dashboard, or a soft-deleted widget, gives the not-found error below. The Include
         // chains eager-load the extension widget with its links and parameter maps, the extension
         // item, the layouts, and the parameter values with their parameter types.
         var widget = await context.DashboardWidgets.AsNoTracking().Where(w => w.Deleted == null && w.DashboardId == dashboardId)
            .Include(e => e.ExtensionItemWidget).ThenInclude(e => e.ExtensionItemWidgetLinks)
            .ThenInclude(l => l.WidgetLinkParametersMaps)
            .Include(e => e.ExtensionItemWidget).ThenInclude(e => e.ExtensionItem)
            .Include(w => w.DashboardWidgetLayouts)
            .Include(w => w.DashboardWidgetParameterValues)
            .ThenInclude(p => p.ExtensionItemParameter)
            .ThenInclude(e => e.ExtensionParameterType)
            .SingleOrDefaultAsync(w => w.Id == widgetId, cancellationToken);

         if (widget == null)
         {
            throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" does not exist in dashboard with ID \"{dashboardId}\"");
         }

         _auditService.ReportDataAccess(AuditSource.GetSource(),
            $"Internal REST API method \"GET dashboard widget details\" was executed for the dashboard widget \"{widget.Caption}\" located at the dashboard \"{dashboard.Name}\".");
         var licenseInfo = await did.GetLicenseInfo(cancellationToken);

         return await CreateWidgetDetailsInfo(widget, licenseInfo.LicenseType);
      }

      /// <summary>
      /// Loads the dashboard tracked, with its widgets, so CreateWidget's additions and the later
      /// SaveChangesAsync share one context. The audit entry is built before the save, while
      /// AddWidget, the notification and the details mapping run after it.
      /// </summary>
      public async Task<WidgetDetailsInfo> CreateDashboardWidget(int dashboardId, WidgetCreateRequest request, int userId,
          CancellationToken cancellationToken)
      {
          await using var context = new ReporterDbContext();
          var user = await GetUserWithRoles(context, userId);

          var dashboard = await context.Dashboards
              .Include(d => d.DashboardWidgets)
              .ThenInclude(w => w.ExtensionItemWidget)
              .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null)
              ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

          // The built-in check comes before the write-access check, so even a user with write
          // rights gets BadRequestException for an embedded dashboard.
          if (dashboard.IsBuiltIn)
          {
              throw new BadRequestException("Unable to perform this operation to embedded dashboard");
          }

          ThrowIfNoWriteAccess(dashboard, user);

          var widget = await CreateWidget(context, dashboardId, request, userId, cancellationToken);
          var licenseInfo = await did.GetLicenseInfo(cancellationToken);

          _auditService.ReportAdminAction(AuditSource.GetSource(), $"Dashboard widget \"{widget.Caption}\" was created and added to the dashboard \"{dashboard.Name}\".", nameof(CreateDashboardWidget));
          await context.SaveChangesAsync(cancellationToken);
          // This runs only after the save succeeded, so the widget service is never told about a
          // widget that was not stored.
          await _widgetService.AddWidget(widget.Id);
          // Other clients are told the dashboard changed. The recipients come from
          // GetClientsExceptCurrent.
          await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId, _clientConnectionProvider.GetClientsExceptCurrent(_notifier));
          return await CreateWidgetDetailsInfo(widget, licenseInfo.LicenseType);
      }

      /// <summary>
      /// Updates a widget and records what changed. The old widget is taken from the tracked
      /// dashboard, the new one comes from UpdateWidget, and their diff feeds the audit entry.
      /// </summary>
      public async Task UpdateDashboardWidget(int dashboardId, int widgetId, WidgetUpdateRequest request, int userId, CancellationToken cancellationToken)
      {
          await using var context = new ReporterDbContext();
          var user = await GetUserWithRoles(context, userId);

          var dashboard = await context.Dashboards
              .Include(d => d.DashboardWidgets)
              .ThenInclude(w => w.ExtensionItemWidget)
              .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null)
              ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

          if (dashboard.IsBuiltIn)
          {
              throw new BadRequestException("Unable to perform this operation to embedded dashboard");
          }

          ThrowIfNoWriteAccess(dashboard, user);

          // The widget is resolved before UpdateWidget runs, so a missing or soft-deleted widget
          // fails before any change is made in the context.
          var widgetOld = dashboard.DashboardWidgets.FirstOrDefault(w => w.Id == widgetId && !w.Deleted.HasValue) ?? throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" does not exist in dashboard with ID \"{dashboardId}\"");
          var widget = await UpdateWidget(context, dashboardId, widgetId, request, userId, cancellationToken);
          // The diff supplies CountOfModified and Changes. For example, if two properties differ,
          // the audit message reads "2 parameters of the widget ... were changed".
          var updated = widgetOld.GetDiffAgainstNew(widget);

          _auditService.ReportSettingsChange(AuditSource.GetSource(),
              $"{updated.CountOfModified} parameters of the widget \"{widget.Caption}\" were changed in the dashboard \"{dashboard.Name}\".",
              updated.Changes,dashboard.GetAuditAttributes());

          // The widget service returns schedule configs before the save, but each is applied only
          // after SaveChangesAsync succeeds, one at a time in order. If the save throws, no
          // schedule is created or updated.
          var newScheduleConfigs = _widgetService.UpdateWidget(widget);
          await context.SaveChangesAsync(cancellationToken);

          foreach (var config in newScheduleConfigs)
          {
              await _widgetService.CreateOrUpdateSchedule(config);
          }

          await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId, _clientConnectionProvider.GetClientsExceptCurrent(_notifier));
      }

      /// <summary>
      /// Soft-deletes a widget by stamping Deleted rather than removing the row. It then writes an
      /// audit row, removes the widget from the widget service and clears the search index.
      /// </summary>
      public async Task DeleteWidget(int dashboardId, int widgetId, int userId)
      {
         await using var context = new ReporterDbContext();
         var user = await GetUserWithRoles(context, userId);

         var dashboard = await context.Dashboards
            .Include(d => d.DashboardWidgets)
            .ThenInclude(w => w.ExtensionItemWidget)
            .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null)
            ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
         
         if (dashboard.IsBuiltIn)
         {
            throw new BadRequestException("Unable to perform this operation to embedded dashboard");
         }

         ThrowIfNoWriteAccess(dashboard, user);
      
         var widget = dashboard.DashboardWidgets.FirstOrDefault(w => w.Id == widgetId && !w.Deleted.HasValue)
             ?? throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" does not exist in dashboard with ID \"{dashboardId}\"");

         // The timestamp is UTC. The queries in this class filter on Deleted being null, so the
         // widget disappears from them after the save.
         widget.Deleted = DateTime.UtcNow;
         context.DashboardWidgets.Update(widget);

         // The audit row is added to the same context, so it is stored by the same
         // SaveChangesAsync as the deletion. ExtensionItemWidget is available because the
         // dashboard query included it through ThenInclude.
         var auditEvent = new AuditWidgetsEvent()
         {
             EventTime = DateTimeOffset.Now,
             UserId = userId,
             WidgetId = widget.Id,
             WidgetName = widget.Caption,
             EventType = WidgetsEventType.Deleting,
             Info = null,
             Status = EventStatus.Success,
             WidgetTypeId = widget.ExtensionItemWidget.Id,
             WidgetTypeName = widget.ExtensionItemWidget.DisplayName,
         };
         await context.AuditWidgetsEvents.AddAsync(auditEvent);

         _auditService.ReportAdminAction(AuditSource.GetSource(), $"Dashboard widget \"{widget.Caption}\" was deleted from the dashboard \"{dashboard.Name}\".", "DeleteDashboardWidget");

         await context.SaveChangesAsync();
         await _widgetService.RemoveWidget(widgetId);
         // This notification uses the DashboardWidget topic, while the create and update methods
         // use the Dashboard topic.
         await _notifier.Notify(NotificationTopic.DashboardWidget, NotificationEventType.Update, dashboardId, _clientConnectionProvider.GetClientsExceptCurrent(_notifier));
         // Clearing the search index is not awaited: Forget lets DeleteWidget return without
         // waiting for it, and the method name is passed along.
         _searchIndexer.ClearIndexAsync().Forget(null, nameof(DeleteWidget));
      }

      /// <summary>
      /// Checks read access the same way as the widget details method, but its dashboard query also
      /// includes UsersToDashboards. The data sources come from the widget service by widget ID,
      /// after the widget is confirmed to belong to this dashboard.
      /// </summary>
      public async Task<IEnumerable<DataSourceInfo>> GetDashboardWidgetDataSource(int dashboardId, int widgetId, int? sharedDashboardId, int userId)
      {
         await using var context = new ReporterDbContext();
         var dashboard = await context.Dashboards
            .AsNoTracking()
            .Include(d => d.UsersToDashboards)
            .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId);

         if (dashboard == null)
         {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
         }

         var userContext = await GetUserContext(userId, context);
         await ThrowIfNoReadAccess(dashboard, userContext, sharedDashboardId);

         var widget = await context.DashboardWidgets.Where(w => w.Deleted == null && w.DashboardId == dashboardId)
            .SingleOrDefaultAsync(w => w.Id == widgetId);

         if (widget == null)
         {
            throw new ObjectNotFoundException($"Widget with ID \"{widgetId}\" does not exist in dashboard with ID \"{dashboardId}\"");
         }

         // The audit text uses IDs rather than names for both the widget and the dashboard.
         _auditService.ReportDataAccess(AuditSource.GetSource(),
            $"Internal REST API method \"GET dashboard widget data source\" was executed for the dashboard widget with ID \"{widget.Id}\" located at the dashboard with ID \"{dashboard.Id}\".");

         return await _widgetService.GetWidgetDataSources(widgetId);
      }

      /// <summary>
      /// Returns the style with no user or access check. The dashboard is untracked, so the default
      /// icon set below changes only the returned mapping, not the stored row.
      /// </summary>
      public async Task<DashboardStyleInfo> GetDashboardStyle(int dashboardId)
      {
         await using var context = new ReporterDbContext();
         var dashboard = await context.Dashboards
            .AsNoTracking()
            .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId);

         if (dashboard == null)
         {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
         }

         _auditService.ReportDataAccess(AuditSource.GetSource(),
            $"Internal REST API method \"GET dashboard style\" was executed for the dashboard \"{dashboard.Name}\".");
         // For example, a dashboard with no DashboardImageId is returned with
         // DefaultDashboardIconId as its image, while the database keeps null.
         dashboard.DashboardImageId ??= DefaultDashboardIconId;
         return Mapper.Map<DashboardStyleInfo>(dashboard);
      }

      /// <summary>
      /// Applies a new image, color and author to the dashboard. A given image ID must exist before
      /// the dashboard is even loaded, and a null image ID stores no image.
      /// </summary>
      public async Task<DashboardStyleInfo> UpdateDashboardStyle(int dashboardId, DashboardStyleCreateRequest updateRequest, int userId)
      {
         await using var context = new ReporterDbContext();
         var user = await GetUserWithRoles(context, userId);

         if (updateRequest.DashboardImageId.HasValue)
         {
            // The image is matched on ResourceLibraryId. SingleOrDefaultAsync throws if more than
            // one image row has that ID.
            var dashboardImage = await context.DashboardImages
               .SingleOrDefaultAsync(i => i.ResourceLibraryId == updateRequest.DashboardImageId);

            if (dashboardImage == null)
            {
               throw new ObjectNotFoundException($"Dashboard image with ID \"{updateRequest.DashboardImageId}\" does not exist");
            }
         }

         var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null) ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

         ThrowIfNoWriteAccess(dashboard, user);

         // Changes are tracked from the current dashboard values to the new ones before
         // assignment; after the assignments below, the old values would be gone. Author is
         // recorded as changing to the name of the updating user.
         _auditService.ReportSettingsChange(AuditSource.GetSource(),
            $"Style of the dashboard \"{dashboard.Name}\" was changed.",
            new AuditChangesCollection()
            .TrackSettingChange(nameof(dashboard.DashboardImageId), dashboard.DashboardImageId, updateRequest.DashboardImageId)
            .TrackSettingChange(nameof(dashboard.DashboardColor), dashboard.DashboardColor, updateRequest.Color)
           .TrackSettingChange(nameof(dashboard.Author), dashboard.Author, user.Name),
           dashboard.GetAuditAttributes());

         // All three fields are replaced from the request. Color and Author are overwritten on
         // every call, even when only the image changes.
         dashboard.DashboardImageId = updateRequest.DashboardImageId;
         dashboard.DashboardColor = updateRequest.Color;
         dashboard.Author = user.Name;

         context.Dashboards.Update(dashboard);
         await context.SaveChangesAsync();
         await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId, _clientConnectionProvider.GetClientsExceptCurrent(_notifier));

         return Mapper.Map<DashboardStyleInfo>(dashboard);
      }

      /// <summary>
      /// Sets Publish from the request after the built-in and write-access checks, and returns the
      /// stored value after the save.
      /// </summary>
      public async Task<bool> SetDashboardPublicAccess(int dashboardId, PublicAccessUpdateRequest updateRequest, int userId)
      {
         await using var context = new ReporterDbContext();
         var user = await GetUserWithRoles(context, userId);

         var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId) ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

         if (dashboard.IsBuiltIn)
         {
            throw new BadRequestException("Unable to perform this operation to embedded dashboard");
         }

         ThrowIfNoWriteAccess(dashboard, user);

         // For example, PublicAccess true gives "Public access was enabled for the dashboard ...".
         // The tracked change records the old and new Publish values.
         var sourceMessageEnding = updateRequest.PublicAccess ? " was enabled" : " was disabled";
         _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Public access{sourceMessageEnding} for the dashboard \"{dashboard.Name}\".",
            new AuditChangesCollection()
               .TrackSettingChange(nameof(dashboard.Publish), dashboard.Publish, updateRequest.PublicAccess), dashboard.GetAuditAttributes());
         dashboard.Publish = updateRequest.PublicAccess;

         context.Dashboards.Update(dashboard);
         await context.SaveChangesAsync();
         await _notifier.Notify(NotificationTopic.Dashboard, NotificationEventType.Update, dashboardId, _clientConnectionProvider.GetClientsExceptCurrent(_notifier));

         return dashboard.Publish;
      }

      /// <summary>
      /// Read-only query for the Publish flag. The access check is called with false as its fourth
      /// argument, and the dashboard ID is passed to the audit entry as a string.
      /// </summary>
      public async Task<bool> GetDashboardPublicAccess(int dashboardId, int? sharedDashboardId, int userId)
      {
         await using var context = new ReporterDbContext();
         var user = await GetUserContext(userId, context);

         var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId) ?? throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

         await ThrowIfNoReadAccess(dashboard, user, sharedDashboardId, false);

         _auditService.ReportDataAccess(AuditSource.GetSource(),
            $"Internal REST API method \"GET dashboard public access state\" was executed for the dashboard \"{dashboard.Name}\".",
            dashboardId.ToString());

         return dashboard.Publish;
      }

      /// <summary>
      /// Returns the external link for a published dashboard. The user row must exist before the
      /// user context is built, and access is checked with no shared dashboard, so only the
      /// caller's own access counts.
      /// </summary>
      public async Task<LinkShareInfo> GetDashboardLinkShare(int dashboardId, int userId, CancellationToken cancellationToken)
      {
         await using var context = new ReporterDbContext();
         var user = await context.Users.SingleOrDefaultAsync(u => u.Id == userId);

         if (user == null)
         {
            throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
         }

         var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId);

         if (dashboard == null)
         {
            throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");
         }

         var userContext = await GetUserContext(userId, context, cancellationToken);
         await ThrowIfNoReadAccess(dashboard, userContext, null);

         // An unpublished dashboard gives ObjectNotFoundException, not an access error, even after
         // the read check has passed.
         if (!dashboard.Publish)
         {
            throw new ObjectNotFoundException("Dashboard is not published");
         }

         // Query() on the LinkShares collection sends a query limited to this dashboard's link
         // shares without loading the collection. SingleOrDefaultAsync throws if there is more
         // than one.
         var linkShare = await context.Entry(dashboard).Collection(d => d.LinkShares).Query().SingleOrDefaultAsync();
         if (linkShare == null)
         {
            throw new ObjectNotFoundException($"Dashboard link share does not exist");
         }
         
         // The result combines the stored HashedPath with the configured ExternalUrl.
         return new LinkShareInfo(linkShare.HashedPath, _reporterSettings.ExternalUrl);
      }
   }
}
