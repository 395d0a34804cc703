using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Enums;
using MelneRio.Enums;
using Xunit;

namespace Reporter.Tests;

public class PermissionsTests
{
	/// <summary>
	/// The default id 7 is the owner id used below for a user's own items.
	/// </summary>
	private static UserPermissionContext User(AccessTokenRole role, int id = 7) => new(id, "u", "S-1-5-21-7", role);

	/// <summary>
	/// The module is always visible, so only the template's visibility varies.
	/// </summary>
	private static RsReport Report(int? owner, bool publish, bool? templateVisible) => new()
	{
		Id = 1, UserId = owner, Publish = publish,
		RsReportDefinition = new RsReportDefinition { ExtensionItem = new ExtensionItem { Sidvisibility = templateVisible, ExtensionModule = new ExtensionModule { Sidvisibility = true } } },
	};

	[Fact]
	public void Report_checks_allow_power_and_owners_and_deny_others()
	{
		var admin = User(AccessTokenRole.Administrator);
		var export = User(AccessTokenRole.Export);
		var ownReport = Report(7, false, false);
		var othersReport = Report(8, false, true);
		var published = Report(8, true, false);

		Assert.True(PermissionChecker.CanGetReport(admin, othersReport));
		Assert.True(PermissionChecker.CanGetReport(export, ownReport));
		Assert.False(PermissionChecker.CanGetReport(export, othersReport));
		// A published report is visible to Export only when its template is visible; tasks need only Publish.
		Assert.False(PermissionChecker.CanPreviewReport(export, published));
		Assert.True(PermissionChecker.CanPreviewReport(export, Report(8, true, true)));
		Assert.True(PermissionChecker.CanAddReportTasks(export, published));
		// ExtApplication may not move another user's report.
		Assert.False(PermissionChecker.CanMoveReport(User(AccessTokenRole.ExtApplication), othersReport));
		// PublicViewer may not get even a report it owns.
		Assert.False(PermissionChecker.CanGetReport(User(AccessTokenRole.PublicViewer), ownReport));
	}

	[Fact]
	public void Folder_and_dashboard_rules_follow_owner_roles_and_grants()
	{
		var power = User(AccessTokenRole.Power);
		var export = User(AccessTokenRole.Export);
		RsFolder Folder(AccessTokenRole ownerRole, int owner, bool system) => new() { UserId = owner, IsSystem = system, User = new CommonUser { RoleType = ownerRole } };

		// Power may not post into a folder owned by an ExtConfiguration user.
		Assert.False(PermissionChecker.CanPostInFolder(power, Folder(AccessTokenRole.ExtConfiguration, 8, false)));
		Assert.True(PermissionChecker.CanPostInFolder(export, Folder(AccessTokenRole.Export, 7, true)));
		// A system folder accepts posts from its Export owner but cannot be changed by it.
		Assert.False(PermissionChecker.CanChangeFolder(export, Folder(AccessTokenRole.Export, 7, true)));
		// Power may delete a system folder only when the folder's owner is also Power.
		Assert.False(PermissionChecker.CanDeleteFolder(power, Folder(AccessTokenRole.Export, 8, true)));
		Assert.True(PermissionChecker.CanDeleteFolder(power, Folder(AccessTokenRole.Power, 8, true)));

		var viewer = User(AccessTokenRole.PublicViewer);
		// A public viewer sees a dashboard only when its public access carries a token id.
		Assert.False(PermissionChecker.CanGetDashboard(viewer, new Dashboard { UserId = 8, PublicAccess = new DashboardPublicAccess() }));
		Assert.True(PermissionChecker.CanGetDashboard(viewer, new Dashboard { UserId = 8, PublicAccess = new DashboardPublicAccess { AccessTokenId = 3 } }));
		// ExtConfiguration sees a dashboard bound to an external application.
		Assert.True(PermissionChecker.CanGetDashboard(User(AccessTokenRole.ExtConfiguration), new Dashboard { UserId = 8, ExtApplicationId = 5 }));
		// Export may not clone another user's dashboard, even a published one.
		Assert.False(PermissionChecker.CanCloneDashboard(export, new Dashboard { UserId = 8, Publish = true }));
	}

	[Fact]
	public async Task Dashboard_viewer_is_confined_to_the_shared_dashboard()
	{
		var viewer = User(AccessTokenRole.DashboardViewerUser);
		var dashboard = new Dashboard { Id = 4, UserId = 8 };

		// The viewer may open only the dashboard whose id it was given.
		Assert.True(await ReporterEntitiesAccessControl.AllowDashboardAccess(dashboard, viewer, 4, allowDashboardViewer: true));
		Assert.False(await ReporterEntitiesAccessControl.AllowDashboardAccess(dashboard, viewer, 5, allowDashboardViewer: true));
		// Without the viewer flag the regular rule applies, and it does not know this role.
		Assert.False(await ReporterEntitiesAccessControl.AllowDashboardAccess(dashboard, viewer, 4));
	}

	[Fact]
	public async Task Free_licence_allows_only_undeleted_free_items_community_allows_all()
	{
		var options = ReporterSqlite.Open(out var keeper, "ExtensionModule", "ExtensionItem");
		// Using declarations dispose in reverse order, so the context is disposed before the
		// keeper.
		using var _ = keeper;
		await using var db = new ReporterDbContext(DbPriority.Normal, options);
		var module = new ExtensionModule { Name = "m", FreeVersion = false };
		var free = new ExtensionItem { ExtensionModule = module, FreeVersion = true };
		var paid = new ExtensionItem { ExtensionModule = module, FreeVersion = false };
		var deleted = new ExtensionItem { ExtensionModule = module, FreeVersion = true, Deleted = DateTime.UtcNow };
		db.AddRange(free, paid, deleted);
		await db.SaveChangesAsync();

		Assert.True(await RestrictionsChecker.ExtensionItemAvailable(db, free.Id, LicenseType.Free));
		Assert.False(await RestrictionsChecker.ExtensionItemAvailable(db, paid.Id, LicenseType.Free));
		Assert.False(await RestrictionsChecker.ExtensionItemAvailable(db, deleted.Id, LicenseType.Free));
		// The module is not free itself, so Free refuses it even though it holds a free item.
		Assert.False(await RestrictionsChecker.ExtensionModuleAvailable(db, module.Id, LicenseType.Free));
		Assert.True(await RestrictionsChecker.ExtensionModuleAvailable(db, module.Id, LicenseType.Community));
		// Full refuses even the free item.
		Assert.False(await RestrictionsChecker.ExtensionItemAvailable(db, free.Id, LicenseType.Full));
	}
}
