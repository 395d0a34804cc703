/*
 * Creates the built-in system dashboards for one external application and returns them as infos.
 * An optional entity is first resolved to a reporter object id. Then, under a process-wide async
 * lock, the code checks that the application exists and has no live dashboard, and picks a
 * dashboard set. For each entry in the set it builds widgets from its extension module's widget
 * definitions, saves the dashboard, and records each widget in the search index and audit table.
 * It then adds computed layouts, saves again, maps the dashboard to an info with restriction data,
 * and writes a settings-change audit entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Service.Utilities.Audit;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    /// <summary>
    /// Creating dashboard operation mutex
    /// </summary>
	private static readonly AsyncLock DashboardCreationLock = new();


	/// <summary>
	/// Throws ObjectNotFoundException for an unmapped entity or an unknown or deleted application,
	/// and ObjectAlreadyExistException when any live dashboard is already bound to crossAppId.
	/// </summary>
	public async Task<ICollection<DashboardInfo>> CreateAppWriterDashboardsAsync(long crossAppId, long? entityId, bool forVDRO, CancellationToken cancellationToken)
	{
		await using var dbContext = new ReporterDbContext();

		int? reporterObjectId = null;
		if (entityId != null)
		{
			// This lookup is passed CancellationToken.None, so the caller's token does not
			// interrupt it.
			reporterObjectId = await GetReporterObjectId(dbContext, entityId, CancellationToken.None);
			if (reporterObjectId == null)
				throw new ObjectNotFoundException($"Cannot find mappings for \"{entityId}\"");
		}

		// The lock is static, so creations in this process run one at a time; the existence check
		// and the inserts below happen inside the lock together, which keeps two concurrent calls
		// from both passing the check.
		using (await DashboardCreationLock.LockAsync())
		{

			var appAuth = await dbContext.ExtAppAuth.AsNoTracking()
            .Include(d => d.Dashboards)
            .FirstOrDefaultAsync(a => a.ExtAppId == crossAppId && a.DeleteTime == null, cancellationToken);

            if (appAuth == null)
				throw new ObjectNotFoundException($"Cannot find application with ID \"{crossAppId}\"");

			// Only dashboards without a Deleted value block creation, so an application whose
			// dashboards were all soft-deleted can get a new set.
			if (appAuth.Dashboards.Any(d => !d.Deleted.HasValue))
				throw new ObjectAlreadyExistException($"Dashboard with application ID \"{crossAppId}\" already exists");
			
			// The VBR set is chosen only when forVDRO is false and entityId is positive; for
			// example, entityId null or 0 with forVDRO false still yields the VDRO set.
			var crossPackDashboards = !forVDRO && (entityId ?? 0) > 0
				? DashboardsConstants.CrossAppDashboardsForVBR
				: DashboardsConstants.CrossAppDashboardsForVDRO;

			var dashboards = new List<DashboardInfo>(crossPackDashboards.Count);
			
			foreach (var (packId, dashName, widgets) in crossPackDashboards)
			{
				// Loads every widget definition of the pack's module, keyed by name ignoring case;
				// ToDictionaryAsync throws if two definitions share a name under that comparison.
				var extWidgets = await dbContext.ExtensionItemWidgets.AsNoTracking()
					.Include(e => e.ExtensionItem)
					.ThenInclude(e => e.ExtensionModule)
					.Include(e => e.ExtensionItem)
					.ThenInclude(e => e.ExtensionItemParameters)
					.ThenInclude(p => p.ExtensionParameterType)
					.Where(e => e.ExtensionItem.ExtensionModule.Uid == packId)
					.ToDictionaryAsync(e=>e.Name, e=>e, StringComparer.InvariantCultureIgnoreCase, cancellationToken);
				
				var dashboardWidgets = new List<DashboardWidget>(extWidgets.Count);
				foreach (var w in widgets)
				{
					// Configured widget names with no matching definition are skipped without
					// error, and the kept widgets follow the order of the configured list.
					if (extWidgets.TryGetValue(w, out var extensionItemWidget))
					{
						var c = CreateDashboardWidget(extensionItemWidget, reporterObjectId);
						dashboardWidgets.Add(c);
					}
				}
				
				var dashboardEntry = await dbContext.Dashboards.AddAsync(new Dashboard()
				{
					Id = 0,
					Name = dashName,
					ExtApplicationId = crossAppId,

					Description = string.Empty,
					Author = string.Empty,

					DashboardWidgets = dashboardWidgets,
					LayoutDefault = DashboardLayoutType.TwoColumn,
					Position = 0,
					IsSystem = true,
					IsBuiltIn = true,
					Publish = false,
					SampleSignature = null,
				}, cancellationToken);
				
				// This first save assigns the database ids that the search index, the audit events
				// and the layouts below all need.
				await dbContext.SaveChangesAsync(cancellationToken);
				
				var dashboard = dashboardEntry.Entity;
				
				foreach (var dashboardWidget in dashboard.DashboardWidgets)
				{
					await this._searchIndexManager.AddWidget(dashboardWidget.Id);

					var eventInfo = new AuditWidgetsEvent
					{
						EventTime = DateTimeOffset.Now,
						UserId = null,
						WidgetId = dashboardWidget.Id,
						WidgetName = dashboardWidget.Caption,
						EventType = WidgetsEventType.Creation,
						Info = null,
						Status = EventStatus.Success,
						WidgetTypeId = dashboardWidget.ExtensionItemWidgetId,
						WidgetTypeName = dashboardWidget.Caption,
					};

					await dbContext.AuditWidgetsEvents.AddAsync(eventInfo, cancellationToken);
				}

                // Widgets on the backup heatmap pack's dashboard get height 2 and all others
                // height 1.
                int dashboardWidgetHeight = (packId == DashboardsConstants.BackupHeatmapModuleUid) ? 2 : 1;

                var widgetLayouts = WidgetLayoutCalculator.CreateWidgetLayouts(dashboard.DashboardWidgets.Select(w => new WidgetLayoutTemplate(w.Id, w.XPosition, widgetHeight: dashboardWidgetHeight)).ToList());
                await dbContext.DashboardWidgetLayouts.AddRangeAsync(widgetLayouts, cancellationToken);
				
				// Persists the audit events and layouts added since the first save. Each dashboard
				// is saved on its own, so an exception in a later iteration leaves earlier
				// dashboards stored.
				await dbContext.SaveChangesAsync(cancellationToken);
				
				var infoDashboard = Mapper.Map<DashboardInfo>(dashboard);

				// Restrictions are read by the saved dashboard's id, so this must come after
				// saving.
				var restrictionInfo = await this._dashboardRestrictionsManager.GetDashboardRestrictionsInfoAsync(dashboard.Id, cancellationToken);
				infoDashboard.RestrictionType = restrictionInfo.RestrictionType;
				infoDashboard.SchedulingAvailable = restrictionInfo.SchedulingAvailable;

				// Every tracked setting is logged with a null old value because the dashboard is
				// new.
				var dashboardAuditChanges = new AuditChangesCollection()
					.TrackSettingChange(nameof(Dashboard.Name), null, dashboard.Name)
					.TrackSettingChange(nameof(Dashboard.Description), null, dashboard.Description)
					.TrackSettingChange(nameof(Dashboard.Author), null, dashboard.Author)
					.TrackSettingChange(nameof(Dashboard.UserId), null, dashboard.UserId)
					.TrackSettingChange(nameof(Dashboard.DashboardColor), null, dashboard.DashboardColor)
					.TrackSettingChange(nameof(Dashboard.Infrastructure), null, dashboard.Infrastructure)
					.TrackSettingChange(nameof(Dashboard.Position), null, dashboard.Position)
					.TrackSettingChange(nameof(Dashboard.Sidvisibility), null, dashboard.Sidvisibility)
					;
					
				this._auditLogger.ReportSettingsChange(AuditSource.GetSource(),
					$"Dashboard \"{dashboard.Name}\" was created.",
					dashboardAuditChanges, dashboard.GetAuditAttributes());

				dashboards.Add(infoDashboard);
			}

			// The result holds one info per configured dashboard, in the order of the chosen set.
			return dashboards;
		}
	}
}
