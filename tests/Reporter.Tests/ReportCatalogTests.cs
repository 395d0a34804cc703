using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using MelneRio.TokenProvider.Db;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using ReporterWeb.Tests;
using SelvoVio;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The web API on 096's container as in ReporterWebFixture, with the services that other parts of the work
/// write answered in the scope: the restrictions of the licence (none), the users' starred dashboards, the
/// widgets' data schedules (the calls are kept) and the token store (a token pair per request).
/// </summary>
public sealed class CatalogWebFixture : ReporterWebFixture
{
	/// <summary>
	/// This is set through RegisterStandIns while the base constructor builds its scope.
	/// </summary>
	public StandIn<IDatasourceScheduleService> WidgetSchedules { get; private set; }

	protected override void RegisterStandIns(ContainerBuilder builder)
	{
		// Registered after the base's licence answer, so this one wins. Any call returning
		// Task<RestrictionsInfo> gets an empty RestrictionsInfo, and other calls get null.
		builder.RegisterInstance(StandIn<ILicenseInformationService>.Create((m, _) =>
			m.Name == nameof(ILicenseInformationService.GetLicenseInfo)
				? Task.FromResult(new OperationModeInformation { LicenseType = License, SignatureCheckSuccessed = true, DashboardCreationAvailable = true })
				: m.ReturnType == typeof(Task<RestrictionsInfo>) ? Task.FromResult(new RestrictionsInfo()) : null).Service);
		// The calls made on it are recorded and read through WidgetSchedules.
		var widgetSchedules = StandIn<IDatasourceScheduleService>.Create();
		WidgetSchedules = widgetSchedules.Record;
		builder.RegisterInstance(widgetSchedules.Service);
		builder.RegisterInstance(StandIn<IUserProfileService>.Create().Service);
		// The refresh token carries the token purpose, so a test can see which purpose was asked
		// for. CanReadToken is true for any string.
		builder.RegisterInstance(StandIn<IAccessTokenProvider>.Create((m, a) => m.Name switch
		{
			nameof(IAccessTokenProvider.CreateTokenPair) => Task.FromResult(new JwtTokenPair
				{ JwtAccessToken = "access", JwtRefreshToken = $"refresh-{((TokenRequestData)a[0]).TokenPurpose}", TokenInfo = new DbAccessToken { Id = 7 } }),
			nameof(IAccessTokenProvider.CanReadToken) => true,
			_ => null
		}).Service);
	}

	/// <summary>
	/// The body is sent as JSON with any method, DELETE included.
	/// </summary>
	public async Task<JsonElement> Send(HttpMethod method, string path, object body = null, HttpStatusCode expected = HttpStatusCode.OK)
	{
		using var request = new HttpRequestMessage(method, path);
		if (body != null)
		{
			request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
		}

		using var response = await Client.SendAsync(request);
		var text = await response.Content.ReadAsStringAsync();
		Assert.True(expected == response.StatusCode, $"{method} {path}: {response.StatusCode}: {text}");
		return text.Length == 0 ? default : JsonDocument.Parse(text).RootElement;
	}
}

[Collection("ReporterDbContext default options")]
public class ReportCatalogTests(CatalogWebFixture web) : IClassFixture<CatalogWebFixture>
{
	/// <summary>
	/// The fixture's database lives across the class's tests, so user 1 is added only when missing.
	/// A second insert of Id 1 would conflict.
	/// </summary>
	private async Task Seed(params object[] rows)
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		await using var db = web.Db();
		if (!await db.CommonUsers.AnyAsync(u => u.Id == 1))
		{
			db.Add(new CommonUser { Id = 1, Name = "tester", DisplayName = "Tester", Domain = "", RoleType = AccessTokenRole.Administrator });
		}

		db.AddRange(rows);
		await db.SaveChangesAsync();
	}

	/// <summary>A widget pack with one widget template of one parameter, and a report pack with one report template.</summary>
	private static object[] Packs(int id) =>
	[
		new ExtensionParameterType { Id = (byte)(id % 200), Name = "Text" },
		new ExtensionModule { Id = id, Name = $"Widgets {id}", ExtensionModuleType = ExtensionModuleType.WidgetPack, Visisble = true, Infrastructure = InfrastructureType.All, Uid = Guid.NewGuid() },
		new ExtensionItem { Id = id + 1, ExtensionModuleId = id },
		new ExtensionItemWidget { Id = id + 1, Name = "JobStatus", DisplayName = "Job status", WidthDefault = 2, HeightDefault = 1, ScheduleSettings = "", Visible = true },
		new ExtensionItemParameter { Id = id + 3, ExtensionItemId = id + 1, ExtensionParameterTypeId = (byte)(id % 200), Name = "Period", DisplayName = "Period", DefaultValue = "7", ValueType = "int", Visible = true },
		new ExtensionModule { Id = id + 10, Name = $"Reports {id}", ExtensionModuleType = ExtensionModuleType.ReportPack, Visisble = true, Infrastructure = InfrastructureType.All, Uid = Guid.NewGuid() },
		new ExtensionItem { Id = id + 11, ExtensionModuleId = id + 10 },
		new RsReportDefinition { Id = id + 11, Name = "inventory", DisplayName = "Inventory", Visible = true, Uid = Guid.NewGuid(), ReportType = ReportTemplateType.WebView }
	];

	[Fact]
	public async Task A_dashboard_gets_a_widget_that_is_renamed_and_the_dashboard_is_deleted()
	{
		await Seed(Packs(500));
		web.License = LicenseType.Basic;

		var dashboard = await web.Send(HttpMethod.Post, "api/v2.3/dashboards", new { name = "Backups", description = "jobs" });
		var dashboardId = dashboard.GetProperty("dashboardId").GetInt32();
		var widget = await web.Send(HttpMethod.Post, $"api/v2.3/dashboards/{dashboardId}/widgets",
			new { caption = "Jobs", widgetTemplateId = 501, parameters = new[] { new { widgetParameterId = 503, value = "30" } } });
		var widgetId = widget.GetProperty("widgetId").GetInt32();
		Assert.Equal("30", widget.GetProperty("widgetParameterValues")[0].GetProperty("value").GetString());
		// The width of 2 comes from the template's WidthDefault.
		Assert.Equal(2, widget.GetProperty("widgetLayouts")[0].GetProperty("width").GetInt32());

		await web.Send(HttpMethod.Patch, $"api/v2.3/dashboards/{dashboardId}/widgets/{widgetId}", new { caption = "Failed jobs", widgetTemplateId = 501 });
		var details = await web.Send(HttpMethod.Get, $"api/v2.3/dashboards/{dashboardId}");
		Assert.Equal("Failed jobs", details.GetProperty("dashboardWidgets").EnumerateArray().Single().GetProperty("caption").GetString());

		await web.Send(HttpMethod.Delete, $"api/v2.3/dashboards/{dashboardId}");
		var list = await web.Send(HttpMethod.Get, "api/v2.3/dashboards");
		Assert.DoesNotContain(list.GetProperty("items").EnumerateArray(), d => d.GetProperty("dashboardId").GetInt32() == dashboardId);
		// Calls on this widget's schedule come in order: add, update, and then remove when the
		// dashboard is deleted.
		Assert.Equal(["AddWidget", "UpdateWidget", "RemoveWidget"], web.WidgetSchedules.Calls.Where(c => (int)c.Args[0] == widgetId).Select(c => c.Method));
		await using (var db = web.Db())
			Assert.NotNull((await db.DashboardWidgets.SingleAsync(w => w.Id == widgetId)).Deleted);

		await web.Send(HttpMethod.Get, $"api/v2.3/dashboards/{dashboardId}", expected: HttpStatusCode.NotFound);
	}

	/// <summary>The rules of a widget's parameters and of dashboard names.</summary>
	[Fact]
	public async Task Widget_parameters_and_dashboard_names_are_checked()
	{
		await Seed(Packs(520));
		web.License = LicenseType.Basic;
		var dashboardId = (await web.Send(HttpMethod.Post, "api/v2.3/dashboards", new { name = "Checked" })).GetProperty("dashboardId").GetInt32();

		// Names are compared without case, so "checked" clashes with "Checked".
		await web.Send(HttpMethod.Post, "api/v2.3/dashboards", new { name = "checked" }, HttpStatusCode.BadRequest);
		await web.Send(HttpMethod.Post, $"api/v2.3/dashboards/{dashboardId}/widgets",
			new { widgetTemplateId = 521, parameters = new[] { new { widgetParameterId = 523, value = "1" }, new { widgetParameterId = 523, value = "2" } } }, HttpStatusCode.BadRequest);
		await web.Send(HttpMethod.Post, $"api/v2.3/dashboards/{dashboardId}/widgets",
			new { widgetTemplateId = 521, parameters = new[] { new { widgetParameterId = 999, value = "1" } } }, HttpStatusCode.BadRequest);
		await web.Send(HttpMethod.Post, $"api/v2.3/dashboards/{dashboardId}/widgets", new { widgetTemplateId = 999 }, HttpStatusCode.NotFound);

		var widget = await web.Send(HttpMethod.Post, $"api/v2.3/dashboards/{dashboardId}/widgets", new { widgetTemplateId = 521 });
		// Without parameters, the widget takes the default "7" and the template's display name as
		// its caption.
		Assert.Equal("7", widget.GetProperty("widgetParameterValues")[0].GetProperty("value").GetString());
		Assert.Equal("Job status", widget.GetProperty("caption").GetString());
	}

	[Fact]
	public async Task A_report_is_moved_into_a_new_folder_and_listed_there()
	{
		await Seed(Packs(540));
		// Definition 551 is Packs(540)'s report template.
		await Seed(new RsFolder { Id = 541, Name = "Reports", UserId = 1 },
			new RsReport { Id = 542, RsReportDefinitionId = 551, RsFolderId = 541, DisplayName = "VM inventory", Author = "tester", UserId = 1 });
		web.License = LicenseType.Fess;

		var folder = await web.Send(HttpMethod.Post, "api/v2.3/folders", new { folderName = "Monthly", parentFolderId = 541 });
		var folderId = folder.GetProperty("folderId").GetInt32();
		web.License = LicenseType.Free;
		var moved = await web.Send(HttpMethod.Post, "api/v2.3/reports/542", new { name = "VM inventory (monthly)", parentFolderId = folderId, clone = false });
		Assert.Equal(folderId, moved.GetProperty("folderId").GetInt32());
		// The folder path is built from the parent folders' names.
		Assert.Equal("Reports/Monthly", moved.GetProperty("folder").GetString());

		web.License = LicenseType.Fess;
		var reports = await web.Send(HttpMethod.Get, $"api/v2.3/folders/{folderId}/reports");
		Assert.Equal("VM inventory (monthly)", reports.GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString());
		Assert.Equal(0, (await web.Send(HttpMethod.Get, "api/v2.3/folders/541/reports")).GetProperty("totalCount").GetInt32());

		web.License = LicenseType.Free;
		// An unknown target folder gives 404.
		await web.Send(HttpMethod.Post, "api/v2.3/reports/542", new { name = "x", parentFolderId = 9999, clone = false }, HttpStatusCode.NotFound);
		// A clone with the same name into the same folder gives 400.
		await web.Send(HttpMethod.Post, "api/v2.3/reports/542", new { name = "VM inventory (monthly)", parentFolderId = folderId, clone = true }, HttpStatusCode.BadRequest);
	}

	/// <summary>The rules of the folder tree: no move into a subfolder, the content going up when a folder is deleted without it.</summary>
	[Fact]
	public async Task Folders_keep_their_tree_when_moved_and_deleted()
	{
		await Seed(Packs(560));
		await Seed(new RsFolder { Id = 561, Name = "Top", UserId = 1 }, new RsFolder { Id = 562, Name = "Child", ParentId = 561, UserId = 1 },
			new RsReport { Id = 563, RsReportDefinitionId = 571, RsFolderId = 562, DisplayName = "Kept", Author = "tester", UserId = 1 });
		web.License = LicenseType.Fess;

		// Moving 561 into its own child 562 gives 400.
		await web.Send(HttpMethod.Patch, "api/v2.3/folders/561", new { folderName = "Top", parentFolderId = 562 }, HttpStatusCode.BadRequest);
		// With removeContent false, report 563 moves up to 561.
		await web.Send(HttpMethod.Delete, "api/v2.3/folders/562", new { removeContent = false });
		var reports = await web.Send(HttpMethod.Get, "api/v2.3/folders/561/reports");
		Assert.Equal("Kept", reports.GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString());
		await web.Send(HttpMethod.Get, "api/v2.3/folders/562/reports", expected: HttpStatusCode.NotFound);
	}

	/// <summary>A folder's export read back into another folder: the folder again, with its report.</summary>
	[Fact]
	public async Task An_exported_folder_is_imported_into_another_folder()
	{
		await Seed(Packs(680));
		await Seed(new RsFolder { Id = 681, Name = "Source", UserId = 1 }, new RsFolder { Id = 682, Name = "Target", UserId = 1 },
			new RsReport { Id = 683, RsReportDefinitionId = 691, RsFolderId = 681, DisplayName = "Copied", Author = "tester", UserId = 1 });
		web.License = LicenseType.Fess;

		var export = await web.Send(HttpMethod.Post, "api/v2.3/folders/export/start?folderId=681");
		var exported = await Finished("folders/export/status", export.GetProperty("id").GetString());
		// The export's result text is uploaded as the "file" field.
		using var file = new MultipartFormDataContent { { new StringContent(exported.GetProperty("result").GetString()), "file", "export.json" } };
		using var response = await web.Client.PostAsync("api/v2.3/folders/import/start?folderId=682&resolveConflict=2", file);
		var import = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
		Assert.Equal(1, (await Finished("folders/import/status", import.GetProperty("id").GetString())).GetProperty("result").GetInt32());

		await using var db = web.Db();
		// Exactly one live folder under 682 is expected: the imported copy, which keeps the name
		// Source.
		var copy = await db.RsFolders.SingleAsync(f => f.ParentId == 682 && f.Deleted == null);
		Assert.Equal("Source", copy.Name);
		Assert.Equal("Copied", (await db.RsReports.SingleAsync(r => r.RsFolderId == copy.Id)).DisplayName);
		// An unknown task id gives 404.
		await web.Send(HttpMethod.Get, $"api/v2.3/folders/export/status?taskId={Guid.NewGuid()}", expected: HttpStatusCode.NotFound);
	}

	private async Task<JsonElement> Finished(string route, string taskId)
	{
		// Polls every 100 ms for at most 51 reads, about 5 s. After that it returns the last
		// status even if the task is still Running.
		for (var i = 0; ; i++)
		{
			var status = await web.Send(HttpMethod.Get, $"api/v2.3/{route}?taskId={taskId}");
			if (status.GetProperty("state").GetString() != "Running" || i == 50)
				return status;
			await Task.Delay(100);
		}
	}

	[Fact]
	public async Task Extension_modules_are_listed_with_their_widget_templates()
	{
		await Seed(Packs(580));
		web.License = LicenseType.Trial;

		var packs = await web.Send(HttpMethod.Get, "api/v2.3/widgetPacks");
		Assert.Contains(packs.GetProperty("items").EnumerateArray(), p => p.GetProperty("widgetPackId").GetInt32() == 580);
		var templates = await web.Send(HttpMethod.Get, "api/v2.3/widgetPacks/580/templates");
		var template = templates.EnumerateArray().Single();
		Assert.Equal(581, template.GetProperty("templateId").GetInt32());
		Assert.Equal("Job status", template.GetProperty("displayName").GetString());
		var parameters = await web.Send(HttpMethod.Get, "api/v2.3/widgetPacks/580/templates/581/parameters");
		Assert.Equal("Period", parameters.EnumerateArray().Single().GetProperty("name").GetString());

		// 590 is Packs(580)'s report pack, not a widget pack, so the route gives 404.
		await web.Send(HttpMethod.Get, "api/v2.3/widgetPacks/590/templates", expected: HttpStatusCode.NotFound);
	}

	/// <summary>
	/// The preview link as the report viewer opens it: the report in the query, the secret in the cookie
	/// that the query's secret_id names.
	/// </summary>
	[Fact]
	public async Task A_report_preview_link_opens_the_report_with_the_users_secret()
	{
		await Seed(Packs(600));
		await Seed(new RsFolder { Id = 601, Name = "Views", UserId = 1 },
			new RsReport { Id = 602, RsReportDefinitionId = 611, RsFolderId = 601, DisplayName = "Preview me", Author = "tester", UserId = 1 });
		web.License = LicenseType.Full;
		// The viewer URI is set under the Full licence, and the preview link's host comes from it.
		await web.Send(HttpMethod.Post, "api/v2.3/reportviewer", new { uri = "https://viewer.local/Views/ReportView.aspx" });
		web.License = LicenseType.Free;

		using var response = await web.Client.GetAsync("api/v2.3/reports/602/preview");
		Assert.Equal(HttpStatusCode.OK, response.StatusCode);
		// The body is a JSON string holding the link.
		var link = new Uri(JsonSerializer.Deserialize<string>(await response.Content.ReadAsStringAsync()));
		var query = HttpUtility.ParseQueryString(link.Query);
		Assert.Equal("viewer.local", link.Host);
		Assert.Equal("602", query["reportId"]);
		// The cookie is named reporter_pd_ followed by the link's secret_id.
		var cookie = response.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith($"reporter_pd_{query["secret_id"]}="));
		// The value is unescaped twice before it is read as a JSON dictionary.
		var values = JsonSerializer.Deserialize<Dictionary<string, string>>(HttpUtility.UrlDecode(Uri.UnescapeDataString(cookie.Split(';')[0].Split('=', 2)[1])));
		// This is the refresh token of a pair made for the ReportPreview purpose.
		Assert.Equal("refresh-ReportPreview", values["secret"]);

		await web.Send(HttpMethod.Get, "api/v2.3/reports/699/preview", expected: HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task A_scheduled_report_task_is_listed_and_handed_to_the_scheduler()
	{
		await Seed(Packs(620));
		await Seed(new RsFolder { Id = 621, Name = "Scheduled", UserId = 1 },
			new RsReport { Id = 622, RsReportDefinitionId = 631, RsFolderId = 621, DisplayName = "Daily jobs", Author = "tester", UserId = 1 });
		web.License = LicenseType.Free;
		// Daily on days 1 and 3 of the week, starting 06:00 UTC.
		var plan = new { startTime = new DateTime(2024, 1, 1, 6, 0, 0, DateTimeKind.Utc), scheduleType = (int)ScheduleType.Daily, daily = new { daysOfWeek = new[] { 1, 3 } } };

		// The response body is the task id as a bare number.
		var taskId = (await web.Send(HttpMethod.Post, "api/v2.3/reports/622/schedules", new { scheduleSettings = plan, emailSettings = new { to = "ops@example.com" } })).GetInt32();
		web.License = LicenseType.Server;
		var schedules = await web.Send(HttpMethod.Get, "api/v2.3/schedules");
		var schedule = schedules.GetProperty("items").EnumerateArray().Single(s => s.GetProperty("taskId").GetInt32() == taskId);
		Assert.Equal("Daily jobs", schedule.GetProperty("targetName").GetString());
		Assert.Equal("ops@example.com", schedule.GetProperty("recipient").GetString());
		// The root container's scheduler is expected to hold the new task.
		Assert.Contains(web.Container.Resolve<IScheduler>().Tasks, t => t.TaskId == taskId && t.TaskType == TaskType.ScheduleReporting);

		web.License = LicenseType.Free;
		await web.Send(HttpMethod.Post, "api/v2.3/reports/699/schedules", new { scheduleSettings = plan }, HttpStatusCode.NotFound);
		// A daily plan without its daily section gives 400.
		await web.Send(HttpMethod.Post, "api/v2.3/reports/622/schedules", new { scheduleSettings = new { startTime = plan.startTime, scheduleType = (int)ScheduleType.Daily } }, HttpStatusCode.BadRequest);
	}

	[Fact]
	public async Task The_job_calendar_shows_a_backup_servers_jobs_with_their_sessions()
	{
		var job = Guid.NewGuid();
		// 02:00 today keeps the session inside the requested day.
		var start = DateTime.UtcNow.Date.AddHours(2);
		await Seed(new Entity { Id = 640, Name = "vbr01", HostName = "vbr01", MorefType = "", MorefValue = "", ObjectKey = "" },
			new BpBackupServer { Id = 640, DbInstanceUid = Guid.NewGuid(), Version = "12.1.0.0", LicenseBehaviour = 1 },
			new BpJob { Uid = job, BpServerId = 640, Name = "Nightly", Type = (int)JobCalendarJobType.Backup, ScheduleType = "Daily", ScheduleConfigured = true, ScheduleEnabled = true },
			new BpJobSession { Uid = Guid.NewGuid(), BpServerId = 640, JobId = job, StartTime = start, Duration = 600, Result = 1 });
		web.License = LicenseType.Enterprise;

		var servers = await web.Send(HttpMethod.Get, "api/v2.3/jobsCalendar/servers");
		Assert.Contains(servers.GetProperty("items").EnumerateArray(), s => s.GetProperty("name").GetString() == "vbr01");
		var timeline = await web.Send(HttpMethod.Post, "api/v2.3/jobsCalendar/data/timeline", new { backupServerId = 640, startDate = start.Date, endDate = start.Date.AddDays(1) });
		var item = timeline.GetProperty("items").EnumerateArray().Single();
		Assert.Equal("Nightly", item.GetProperty("name").GetString());
		var session = item.GetProperty("sessions").EnumerateArray().Single();
		Assert.Equal(start.AddMinutes(10), session.GetProperty("endTime").GetDateTime());
		Assert.Equal(nameof(JobCalendarSessionStatus.Warning), session.GetProperty("status").GetString());

		// Unknown server 649 gives 404.
		await web.Send(HttpMethod.Post, "api/v2.3/jobsCalendar/data/timeline", new { backupServerId = 649 }, HttpStatusCode.NotFound);
	}

	/// <summary>
	/// The data administration job as the scheduler runs it: its SQL Server procedures answer from the
	/// test's connection, and it deletes what the removed external applications left.
	/// </summary>
	[Fact]
	public async Task The_scheduled_data_administration_deletes_removed_external_applications_data()
	{
		// User 663 is named by the removed application's CrossAppUid, so the job is expected to
		// delete the user and folder 664.
		var removed = Guid.NewGuid();
		// Only app 660 has a DeleteTime, so only 661 is expected to remain.
		await Seed(new CommonExtAppAuth { ExtAppId = 660, CrossAppUid = removed, AppType = CrossAppTypeEnum.Vbr, Hostname = "old", CreateTime = DateTime.UtcNow, DeleteTime = DateTime.UtcNow },
			new CommonExtAppAuth { ExtAppId = 661, CrossAppUid = Guid.NewGuid(), AppType = CrossAppTypeEnum.Vbr, Hostname = "live", CreateTime = DateTime.UtcNow },
			new Dashboard { Id = 662, Name = "Overview", Author = "", ExtApplicationId = 660, IsBuiltIn = true },
			new CommonUser { Id = 663, Name = removed.ToString(), DisplayName = "old", Domain = "", RoleType = AccessTokenRole.ExtApplication },
			new RsFolder { Id = 664, Name = "old", UserId = 663 },
			new TaskBase { Id = 665, TaskName = "Data administration", TaskType = TaskType.DataAdministration });

		// Built on the fixture's options plus the connection interceptor, so the scheduler's
		// contexts reach the same database.
		var options = new DbContextOptionsBuilder<ReporterDbContext>(web.Options).AddInterceptors(new ProcedureConnections()).Options;
		ReporterDbContext.OverrideDefaultOptions(options);
		try
		{
			await using var scope = web.Container.BeginLifetimeScope(b => b.RegisterInstance(StandIn<ILicenseInformationService>.Create().Service));
			// The scheduler is disposed inside the try, before the options are restored.
			using var scheduler = new Cyleno.Reporter.Scheduler.Impl.Scheduler(scope);
			var session = await scheduler.GetOrCreateTask(new TaskBase { Id = 665, TaskName = "Data administration", TaskType = TaskType.DataAdministration }).StartTask(manualStart: true);
			// There is no timeout here, so a job that never finishes hangs the test.
			await session.WaiterForFinish.WaitAsync();
		}
		finally
		{
			// Restored even when the job throws, so later tests get the plain options.
			ReporterDbContext.OverrideDefaultOptions(web.Options);
		}

		await using var db = web.Db();
		var run = await db.TaskSessions.Include(s => s.SessionLogs).SingleAsync(s => s.TaskId == 665);
		// No caching service is set up, so the session warns about its retention.
		Assert.Equal(ScheduleSessionStatus.Warning, run.Status);
		Assert.EndsWith("Retention policy processing completed.", run.SessionLogs.OrderBy(l => l.Id).Last().Details);
		// Authorisation rows are removed outright, unlike the soft-deleted rows below.
		Assert.Equal([661L], await db.ExtAppAuth.Select(a => a.ExtAppId).ToListAsync());
		var dashboard = await db.Dashboards.SingleAsync(d => d.Id == 662);
		Assert.NotNull(dashboard.Deleted);
		Assert.Null(dashboard.ExtApplicationId);
		Assert.NotNull((await db.RsFolders.SingleAsync(f => f.Id == 664)).Deleted);
		Assert.NotNull((await db.CommonUsers.SingleAsync(u => u.Id == 663)).Deleted);
	}

	/// <summary>
	/// Each context's connection to the test's database is one whose commands answer the SQL Server
	/// procedures and functions that the data administration job calls: the deletions do nothing, no cache
	/// procedure is listed.
	/// </summary>
	private sealed class ProcedureConnections : DbConnectionInterceptor
	{
		/// <summary>
		/// Each connection becomes a wrapper over a SqliteConnection of the same string. It reaches
		/// the shared in-memory database while the fixture's keeper is open.
		/// </summary>
		public override InterceptionResult<DbConnection> ConnectionCreating(ConnectionCreatingEventData eventData, InterceptionResult<DbConnection> result) =>
			InterceptionResult<DbConnection>.SuppressWithResult(new ProcedureConnection(eventData.ConnectionString));
	}

	private sealed class ProcedureConnection(string connectionString) : DbConnection
	{
		private readonly SqliteConnection _inner = new(connectionString);

		public override string ConnectionString { get => _inner.ConnectionString; set => _inner.ConnectionString = value; }
		public override string Database => _inner.Database;
		public override string DataSource => _inner.DataSource;
		public override string ServerVersion => _inner.ServerVersion;
		public override ConnectionState State => _inner.State;
		public override void ChangeDatabase(string databaseName) => _inner.ChangeDatabase(databaseName);
		public override void Close() => _inner.Close();
		public override void Open() => _inner.Open();
		/// <summary>
		/// Transactions are wrapped so a command can hand the SqliteTransaction to its inner
		/// command.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new ProcedureTransaction(this, _inner.BeginTransaction(isolationLevel));
		protected override DbCommand CreateDbCommand() => new ProcedureCommand(this, _inner.CreateCommand());

		protected override void Dispose(bool disposing)
		{
			_inner.Dispose();
			base.Dispose(disposing);
		}

		private sealed class ProcedureTransaction(DbConnection connection, SqliteTransaction inner) : DbTransaction
		{
			public SqliteTransaction Inner => inner;
			public override IsolationLevel IsolationLevel => inner.IsolationLevel;
			protected override DbConnection DbConnection => connection;
			public override void Commit() => inner.Commit();
			public override void Rollback() => inner.Rollback();

			protected override void Dispose(bool disposing)
			{
				inner.Dispose();
				base.Dispose(disposing);
			}
		}

		private sealed class ProcedureCommand(DbConnection connection, SqliteCommand inner) : DbCommand
		{
			/// <summary>
			/// Keys must match the trimmed CommandText exactly, and an unlisted procedure throws
			/// KeyNotFoundException. "WHERE 0" returns no rows, so no cache procedure is listed.
			/// </summary>
			private static readonly Dictionary<string, string> Procedures = new()
			{
				["[reporting].[DeleteOutOfDateData]"] = "SELECT 0",
				["[audit].[DeleteOutOfDateAuditData]"] = "SELECT 0",
				["reporter.GetCacheUpdateProcedures"] = "SELECT NULL WHERE 0"
			};

			/// <summary>
			/// The text stays on the wrapper and reaches the inner command only when it runs.
			/// </summary>
			public override string CommandText { get; set; }
			public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
			public override CommandType CommandType { get; set; } = CommandType.Text;
			public override bool DesignTimeVisible { get; set; }
			public override UpdateRowSource UpdatedRowSource { get; set; }
			/// <summary>
			/// The setter is ignored, so the connection is always the wrapping one.
			/// </summary>
			protected override DbConnection DbConnection { get => connection; set { } }
			protected override DbParameterCollection DbParameterCollection => inner.Parameters;
			/// <summary>
			/// The wrapper keeps the transaction, and Ready maps it to the inner one.
			/// </summary>
			protected override DbTransaction DbTransaction { get; set; }
			public override void Cancel() => inner.Cancel();
			public override void Prepare() => Ready().Prepare();
			protected override DbParameter CreateDbParameter() => inner.CreateParameter();
			public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();
			public override object ExecuteScalar() => Ready().ExecuteScalar();
			protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Ready().ExecuteReader(behavior);

			private SqliteCommand Ready()
			{
				// Mapped again on every execution. Any other transaction type gives null.
				inner.Transaction = (DbTransaction as ProcedureTransaction)?.Inner;
				if (CommandType == CommandType.StoredProcedure)
				{
					// The replacement SQL takes no parameters, so the procedure's parameters are
					// dropped. The inner command stays Text.
					inner.Parameters.Clear();
					inner.CommandText = Procedures[CommandText.Trim()];
				}
				else
				{
					// Only this exact text is rewritten. SQLite's datetime('now') is UTC.
					inner.CommandText = CommandText.Replace("SELECT DbUtcNow = GETUTCDATE()", "SELECT datetime('now') AS \"DbUtcNow\"");
				}

				return inner;
			}
		}
	}
}
