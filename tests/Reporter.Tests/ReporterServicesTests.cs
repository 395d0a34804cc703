using System;
using System.Collections.Generic;
using System.Linq;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Permissions;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.NotificationBell;
using MelneRio.Enums;
using SelvoVio;
using Xunit;

namespace Reporter.Tests;

/// <summary>The reporter service's own services on its container and the web API (user profiles, notifications,
/// parameter checks, syslog).</summary>
[Collection("ReporterDbContext default options")]
public class ReporterServicesTests(ReporterWebFixture web) : IClassFixture<ReporterWebFixture>
{
	[Fact]
	public async Task A_user_profile_is_saved_and_read()
	{
		// The default options are static; tests that set them share one collection, so xUnit runs
		// them one after another.
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		await using var scope = web.Container.BeginLifetimeScope();
		var profiles = scope.Resolve<IUserProfileService>();
		var user = new UserIdentity { UserId = 1, Name = "tester" };
		// A user with no profile yet reads as null, which counts as not shown.
		Assert.False((await profiles.GetUserProfileProperties(user, default))?.WhatsNewShown ?? false);

		// The client's requests act as user 1, so the route writes the same profile the service
		// reads.
		using (var patch = await web.Client.PatchAsync("api/v2.3/configuration", new System.Net.Http.StringContent("{\"whatsNewShown\":true}", Encoding.UTF8, "application/json")))
			Assert.Equal(HttpStatusCode.NoContent, patch.StatusCode);
		Assert.True(await profiles.GetWhatsNewShown(user, default));

		// True means the flag changed; starring again returns false.
		Assert.True(await profiles.SetDashboardStarred(7, true, user, default));
		Assert.False(await profiles.SetDashboardStarred(7, true, user, default));
		Assert.True(await profiles.IsDashboardStarred(7, user, default));
		// Stars are per user: user 2 has not starred dashboard 7.
		Assert.False(await profiles.IsDashboardStarred(7, new UserIdentity { UserId = 2 }, default));
		Assert.NotNull(await profiles.FindUserProfileContext(await profiles.TryGetUserProfileContextId(user, default), default));
	}

	[Fact]
	public async Task Notifications_are_read_and_removed_per_user()
	{
		web.License = LicenseType.Full;
		var bell = web.Container.Resolve<INotificationBellService>();
		await bell.AddHostNotification("backup-1", "Backup failed", "Job 1 failed", "vbr01", DateTimeOffset.UtcNow, NotificationSeverity.Error);
		var id = await bell.AddNotification("update", "Update available", "v2", DateTimeOffset.UtcNow, NotificationSeverity.Information);
		// This notification has the same first argument as the one before.
		await bell.AddNotification("update", "Update available", "v3", DateTimeOffset.UtcNow.AddMinutes(1), NotificationSeverity.Information);

		var listed = (await web.Get("api/v2.3/notifications")).EnumerateArray().ToList();
		// The listing shows only the later one (v3) next to the host notification.
		Assert.Equal(["Job 1 failed", "v3"], listed.Select(n => n.GetProperty("description").GetString()).Order());
		var latest = listed.Single(n => n.GetProperty("description").GetString() == "v3").GetProperty("notificationId").GetInt64();
		// The later notification gets a new id rather than updating the earlier one.
		Assert.NotEqual(id, latest);

		using (var remove = await web.Client.DeleteAsync($"api/v2.3/notifications/{latest}/remove"))
			Assert.True(remove.IsSuccessStatusCode);
		Assert.Single((await web.Get("api/v2.3/notifications")).EnumerateArray());
		// The route removes the notification for the calling user; the service still returns two.
		Assert.Equal(2, (await bell.GetNotifications(2)).Count());
		// A second removal of the same id is 404, not a silent success.
		using (var again = await web.Client.DeleteAsync($"api/v2.3/notifications/{latest}/remove"))
			Assert.Equal(HttpStatusCode.NotFound, again.StatusCode);
	}

	[Fact]
	public async Task Report_parameters_are_checked_against_the_template()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		await using (var db = web.Db())
		{
			db.Add(new ExtensionModule { Id = 80, Name = "params", Uid = Guid.NewGuid() });
			db.Add(new ExtensionItem { Id = 81, ExtensionModuleId = 80 });
			db.AddRange(new ExtensionItemParameter { Id = 82, ExtensionItemId = 81, Name = "Scope", DisplayName = "Scope", Required = true, Index = 0 },
				new ExtensionItemParameter { Id = 83, ExtensionItemId = 81, Name = "Days", DisplayName = "Days", MinValue = 1, MaxValue = 31, Index = 1 });
			await db.SaveChangesAsync();
		}

		var validation = web.Container.Resolve<IParameterValidationService>();
		Assert.Empty(await validation.ValidateInputReportParameters(81, [new() { ReportParameterId = 82, Value = "dc-1" }, new() { ReportParameterId = 83, Value = "7" }], 1, true));
		var errors = await validation.ValidateInputReportParameters(81, [new() { ReportParameterId = 83, Value = "40" }, new() { ReportParameterId = 99, Value = "x" }], 1, true);
		// Keys are parameter names, or the id for an unknown parameter. Scope is reported because
		// it is required and missing. Ordinal order puts digits before letters.
		Assert.Equal(["99", "Days", "Scope"], errors.Keys.OrderBy(k => k, StringComparer.Ordinal));
		Assert.Contains("between 1 and 31", errors["Days"]);
		Assert.Single(await validation.ValidateInputReportParameters(81, [new() { ReportParameterId = 83, Value = "40" }], 1, false));
		// The only error is for Days, whose value x is not a number.
		Assert.Equal("Days", Assert.Single(await validation.ValidateMonitorReportParameters(81, [new() { Name = "scope", Value = "a" }, new() { Name = "Days", Value = "x" }])).Key);
		// days matches the parameter Days regardless of case; names that match no parameter are
		// dropped.
		Assert.Equal(83, Assert.Single(await validation.ConvertSavedReportParameters(81, [("days", "3"), ("other", "1")])).ReportParameterId);
		// An unknown template id throws instead of returning errors.
		await Assert.ThrowsAsync<ObjectNotFoundException>(() => validation.ValidateInputParameters(9999, [], 1));
	}

	[Fact]
	public async Task A_portal_user_waits_until_the_users_permissions_are_resolved()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		const string sid = "S-1-5-21-99-1107";
		await using (var db = web.Db())
		{
			db.CommonUsers.Add(new CommonUser { Id = 1107, Name = "tenant", DisplayName = "tenant", Sid = sid, RoleType = AccessTokenRole.Portal });
			await db.SaveChangesAsync();
		}
		async Task<HttpResponseMessage> Send(string path, AccessTokenRole role, string userSid) =>
			await web.Client.SendAsync(new HttpRequestMessage(HttpMethod.Get, path) { Headers = { Authorization = new AuthenticationHeaderValue("Bearer",
				new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(issuer: "reporter", claims: [new Claim(ClaimTypes.Role, role.ToString()), new Claim(ClaimTypes.Sid, userSid)]))) } });
		Task<HttpResponseMessage> Templates() => Send("api/v2.3/alarms/templates", AccessTokenRole.Portal, sid);

		// An administrator has no restricted permissions to wait for.
		using (var admin = await Send("api/v2.3/configuration/usersyncready", AccessTokenRole.Admin, "S-1-5-21-99-500"))
			Assert.Equal("true", await admin.Content.ReadAsStringAsync());
		// From here on, a portal user's requests wait for resolved permissions.
		web.License = LicenseType.Cyleno;
		using (var waiting = await Templates())
		{
			Assert.Equal(HttpStatusCode.Forbidden, waiting.StatusCode);
			// A 403 with this text means the permissions are still pending.
			Assert.Contains("still being collected", await waiting.Content.ReadAsStringAsync());
		}

		await using (var db = web.Db())
		{
			// One resolved permission row for the SID is enough to end the wait.
			db.ResolvedPermissions.Add(new ResolvedPermission { Sid = sid, ObjectId = 70, AccessLevel = 1 });
			await db.SaveChangesAsync();
		}
		using var ready = await Templates();
		Assert.True(ready.StatusCode == HttpStatusCode.OK, await ready.Content.ReadAsStringAsync());
	}

	/// <summary>Sets a common setting in the settings store that the services read.</summary>
	internal static void SetCommonSetting<T>(string name, T value)
	{
		// Set on the non-public NativeMethods type takes the store, the value, then the setting
		// name.
		var settings = typeof(ReporterSettings).Assembly.GetType("NativeMethods")!;
		settings.GetMethod("Set", BindingFlags.Static | BindingFlags.NonPublic)!.MakeGenericMethod(typeof(T))
			.Invoke(null, [settings.GetField("Common", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null), value, name]);
	}

	[Fact]
	public void An_audit_record_is_sent_to_syslog()
	{
		// Port 0 lets the system pick a free port, read back for the setting.
		using var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		SetCommonSetting(nameof(CommonSettings.SyslogEnabled), true);
		SetCommonSetting(nameof(CommonSettings.SyslogServerAddress), "127.0.0.1");
		SetCommonSetting(nameof(CommonSettings.SyslogServerPort), ((IPEndPoint)listener.Client.LocalEndPoint!).Port);
		SetCommonSetting(nameof(CommonSettings.SyslogActivitiesAudit), true);
		try
		{
			// The services cache their settings, so they must reload after the store changes.
			web.Container.Resolve<ISysLogSendService>().ReloadSettings();
			var audit = web.Container.Resolve<IAuditService>();
			audit.UpdateAuditSettings();
			var user = new AuditUser("auditor", "S-1-5-21-1", "127.0.0.1", AccessTokenRole.Administrator);
			// Data access is not a category the settings forward; activities are.
			audit.ReportDataAccess(new AuditSource("tests", "test"), user, "Report opened", "OpenReport");
			audit.ReportAdminAction(new AuditSource("tests", "test"), user, "Report deleted", "DeleteReport");
			var remote = new IPEndPoint(IPAddress.Any, 0);
			// The 5-second timeout makes a missing message fail the test instead of hanging it.
			listener.Client.ReceiveTimeout = 5000;
			// Only the first datagram is read, so the data access record must not have been sent
			// before it.
			var message = Encoding.UTF8.GetString(listener.Receive(ref remote));
			// The header opens with the priority in angle brackets and version 1.
			Assert.StartsWith("<22>1 ", message);
			Assert.EndsWith("operation=\"DeleteReport\" result=\"succeeded\" user=\"auditor\" message=\"Report deleted\"", message);
		}
		finally
		{
			// The store is process-wide, so syslog is switched off again and the services reloaded
			// for the tests that follow.
			SetCommonSetting(nameof(CommonSettings.SyslogEnabled), false);
			SetCommonSetting(nameof(CommonSettings.SyslogActivitiesAudit), false);
			web.Container.Resolve<ISysLogSendService>().ReloadSettings();
			web.Container.Resolve<IAuditService>().UpdateAuditSettings();
		}
	}
}
