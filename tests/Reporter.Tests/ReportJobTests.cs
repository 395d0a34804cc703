/*
 * Runs the scheduled dashboard, folder and report jobs from start to finish, each resolved by its
 * TaskType key from a child lifetime scope of the fixture's container. Before that, each test
 * seeds the fixture's database with a user, a task and the task's container row. The dashboard
 * test serves the page from an HttpListener on a free loopback port and points the ReportViewerUri
 * setting at it through reflection. It sends the mail to an SmtpListener, then checks the secret
 * the page request carried, the recipient, the subject and the inline strips. The warning test
 * runs the folder and report jobs over a report service that answers OkWithWarnings, and checks
 * that each session ends in the warning state and not the fail state. Each test goes in the same
 * order: seed the database, start the listeners and settings, register overrides in the scope,
 * resolve the job, then Execute.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using GrpcEmailServiceProto;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using ReporterWeb.Tests;
using SelvoVio;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// 102's scheduled dashboard job as the scheduler builds it from 096's container: the dashboard page (a listener
/// standing in for the web site) is captured by 015's program, cut into strips and mailed through 086 to a local
/// SMTP listener. The job begins behind the monitor's licence check, which the test answers with a licence.
/// </summary>
[Collection("ReporterDbContext default options")]
public class ReportJobTests(ReporterWebFixture web) : IClassFixture<ReporterWebFixture>
{
	/// <summary>
	/// After 300 ms the script sets the readiness flag and the size. The strip count asserted below
	/// is worked out from the height of 2070.
	/// </summary>
	private const string Dashboard = "<html><body style=\"margin:0;background:#36c\"><div id=\"main-container\">Capacity</div>" +
		"<script>setTimeout(function () { window.internalDashboardWidth = 400; window.internalDashboardHeight = 2070;" +
		" window.internalDashboardReadyFlag = true; }, 300);</script></body></html>";

	[Fact]
	public async Task A_scheduled_dashboard_job_captures_splits_and_mails_the_dashboard()
	{
		// Contexts created without explicit options, such as the one from web.Db() here, then use
		// the fixture's database, so the job sees the rows seeded below.
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		await using (var db = web.Db())
		{
			db.Add(new CommonUser { Id = 3, Name = "owner", DisplayName = "Owner", RoleType = AccessTokenRole.Administrator });
			// The slash in the name stays as it is in the mail subject but shows up as an
			// underscore in the image names, as the assertions check.
			db.Add(new Dashboard { Id = 90, Name = "Capacity/Now", Author = "owner" });
			db.Add(new TaskBase { Id = 91, TaskName = "Dashboard job", TaskType = TaskType.ScheduleDashboard });
			db.Add(new TaskContainerReportingDashboard
			{
				TaskId = 91, DashboardId = 90, UserId = 3, ReportSettings = new DashboardReportSettings { AttachDashboard = false },
				EmailSettings = new EmailMessageSetting { To = "ops@example.test", Subject = "%DashboardName% today" }
			});
			await db.SaveChangesAsync();
		}

		using var site = new HttpListener();
		// The page listener and ReportViewerUri below must use the same port.
		var port = FreePort();
		site.Prefixes.Add($"http://127.0.0.1:{port}/");
		site.Start();
		string secret = null;
		// Serves the same page for every request. It records the secret query value only for the
		// headless path of dashboard 90, so any other request leaves it null.
		_ = Task.Run(async () =>
		{
			while (site.IsListening)
			{
				HttpListenerContext context;
				// GetContextAsync throws once the listener is disposed at the end of the test, and
				// that ends this loop.
				try { context = await site.GetContextAsync(); } catch (Exception) { return; }
				if (context.Request.Url!.AbsolutePath == "/dashboards/90/headless")
					secret = context.Request.QueryString["secret"];
				var page = Encoding.UTF8.GetBytes(Dashboard);
				context.Response.ContentType = "text/html";
				context.Response.OutputStream.Write(page);
				context.Response.Close();
			}
		});
		// The job builds the page address from this setting. The assertion below shows the request
		// carries the provider's refresh token as its secret.
		SetSetting(nameof(ReporterSettings.ReportViewerUri), $"http://127.0.0.1:{port}/");

		using var smtp = new EmailTests.SmtpListener();
		var email = (EmailService)web.Container.Resolve<IEmailService>(); // its settings, which the job's service reads
		await email.GetSettingsAsync();
		// The server points at the SmtpListener's port. The next call selects it as the SMTP
		// server and turns on notifications.
		var server = await email.CreateServerAsync(new NewEmailServerData { SmtpSettings = new SmtpServerSettings { Host = "127.0.0.1", Port = smtp.Port, From = "reporter@example.test" } });
		await email.SetSettingsAsync(new EmailSettingsData { SelectedKind = GrpcEmailServiceProto.EmailServerKind.Smtp, EnableEmailNotifications = true, SmtpServerId = server.ServerId });

		// The session answers only TaskId, SessionId and TaskName by method name and returns null
		// for everything else. Every call is recorded in log, which is checked below for
		// AddSessionLogErrorAsync.
		var (session, log) = StandIn<IScheduleTaskSession>.Create((m, _) => m.Name switch
		{
			"get_TaskId" => 91, "get_SessionId" => 1, "get_TaskName" => "Dashboard job", _ => null
		});
		await using var scope = web.Scope.BeginLifetimeScope(b =>
		{
			// A licence that expires in 30 days lets the job past the monitor's licence check.
			b.RegisterInstance(StandIn<IMonitorLicenseAccessor>.Create((m, _) => m.Name == nameof(IMonitorLicenseAccessor.GetLicenseInfo)
				? Task.FromResult(new MelneRioLicenseInfo { ExpirationDate = DateTime.UtcNow.AddDays(30) }) : null).Service);
			// This refresh token is the value the page listener must receive as its secret.
			b.RegisterInstance(StandIn<IAccessTokenProvider>.Create((m, _) => m.Name == nameof(IAccessTokenProvider.CreateTokenPair)
				? Task.FromResult(new JwtTokenPair { JwtRefreshToken = "refresh-3" }) : null).Service);
			// The container's factory is one for the service: here one of this scope's, on its token store.
			b.RegisterType<CaptureServiceFactory>().As<ICaptureServiceFactory>();
			// The mail's alarms (raised on success and failure) are the alarm manager's, not this job's.
			b.RegisterInstance(StandIn<Cyleno.Reporter.Shared.Interfaces.PublicAPI.IAlarmManager>.Create().Service);
			// Registering EmailService again in the child scope means the job's email service is
			// built from this scope's registrations, including the alarm manager above.
			b.RegisterType<EmailService>().As<IEmailService>();
		});
		// The session and the logger are not in the container. They are passed as TypedParameters,
		// which match by type in the job's constructor.
		var job = scope.ResolveKeyed<IScheduleTaskInstance>(TaskType.ScheduleDashboard,
			new TypedParameter(typeof(IScheduleTaskSession), session), new TypedParameter(typeof(Serilog.ILogger), Serilog.Log.Logger));

		await job.Execute(null, default);

		Assert.Equal("refresh-3", secret);
		// Waits for the one message the job sends. It yields the recipients and the raw message
		// data.
		var (_, to, data) = await smtp.Received;
		Assert.Equal("<ops@example.test>", Assert.Single(to));
		Assert.Contains("Subject: Capacity/Now today", data);
		// 2070 + 30 pixels of margin: strips of 1000, 1000 and 100, each inline under its own name.
		Assert.Equal(3, data.Split("Content-Disposition: inline").Length - 1);
		// The image name joins the dashboard name, with its slash replaced, to a strip number.
		Assert.Contains("Capacity_Now2.png", data);
		Assert.DoesNotContain(log.Calls, c => c.Method == nameof(IScheduleTaskSession.AddSessionLogErrorAsync));
		(job as IDisposable)?.Dispose();
	}

	/// <summary>
	/// The folder job 95 and the report job 98 both reach report 94, which is stored in folder 92
	/// and built on Web View definition 93.
	/// </summary>
	[Fact]
	public async Task A_report_or_folder_job_whose_report_ends_with_warnings_delivers_it_and_finishes_in_the_warning_state()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		await using (var db = web.Db())
		{
			db.Add(new CommonUser { Id = 4, Name = "folder-owner", DisplayName = "Folder owner", RoleType = AccessTokenRole.Administrator });
			db.Add(new RsFolder { Id = 92, Name = "Weekly", UserId = 4 });
			db.Add(new ResourceLibrary { Id = 93, Filename = "inventory.json", Data = Encoding.UTF8.GetBytes("{}") });
			db.Add(new RsReportDefinition { Id = 93, Name = "inventory", DisplayName = "Inventory", Uid = Guid.NewGuid(), ReportType = ReportTemplateType.WebView });
			db.Add(new DefinitionResource { Id = 93, DefinitionId = 93, ResourceId = 93, DefinitionType = DefinitionType.WebView });
			db.Add(new RsReport { Id = 94, RsReportDefinitionId = 93, RsFolderId = 92, DisplayName = "Inventory" });
			db.Add(new TaskBase { Id = 95, TaskName = "Folder job", TaskType = TaskType.ScheduleFolder });
			// The folder job's email settings are left empty. The report job below sets a To
			// address.
			db.Add(new TaskContainerReportingFolder
			{
				TaskId = 95, FolderId = 92, UserId = 4, ReportSettings = ReportScheduleSettings.Default(), EmailSettings = new ReportEmailMessageSetting()
			});
			db.Add(new TaskBase { Id = 98, TaskName = "Report job", TaskType = TaskType.ScheduleReporting });
			db.Add(new TaskContainerReporting
			{
				TaskId = 98, ReportId = 94, UserId = 4, ReportSettings = ReportScheduleSettings.Default(), EmailSettings = new ReportEmailMessageSetting { To = "ops@example.test" }
			});
			await db.SaveChangesAsync();
		}

		// The folder run's email service answers none of its calls. The report run's says it has
		// recipients, so SendAsync is asserted only for the report run.
		var folder = await RunWithAReportThatEndsWithWarnings(TaskType.ScheduleFolder, 95, StandIn<IEmailService>.Create());
		var single = await RunWithAReportThatEndsWithWarnings(TaskType.ScheduleReporting, 98,
			StandIn<IEmailService>.Create((m, _) => m.Name == nameof(IEmailService.HaveAnyRecipient) ? true : null));

		// The warnings must not be logged as errors.
		Assert.DoesNotContain(folder.Session.Calls, c => c.Method == nameof(IScheduleTaskSession.AddSessionLogErrorAsync));
		Assert.Contains(single.Mails.Calls, c => c.Method == nameof(IEmailService.SendAsync));
		foreach (var (session, _) in new[] { folder, single })
		{
			Assert.Contains(session.Calls, c => c.Method == nameof(IScheduleTaskSession.SetWarnStateAsync));
			Assert.DoesNotContain(session.Calls, c => c.Method == nameof(IScheduleTaskSession.SetFailStateAsync));
		}
	}

	/// <summary>
	/// Runs the job of the given task with a Web View report whose sections were partly rendered with errors.
	/// </summary>
	private async Task<(StandIn<IScheduleTaskSession> Session, StandIn<IEmailService> Mails)> RunWithAReportThatEndsWithWarnings(
		TaskType type, int taskId, (IEmailService Service, StandIn<IEmailService> Record) email)
	{
		// The session id is the task id, so the two runs' sessions differ.
		var (session, log) = StandIn<IScheduleTaskSession>.Create((m, _) => m.Name switch
		{
			"get_TaskId" => taskId, "get_SessionId" => taskId, "get_TaskName" => "Warning job", _ => null
		});
		await using var scope = web.Scope.BeginLifetimeScope(b =>
		{
			b.RegisterInstance(StandIn<IMonitorLicenseAccessor>.Create((m, _) => m.Name == nameof(IMonitorLicenseAccessor.GetLicenseInfo)
				? Task.FromResult(new MelneRioLicenseInfo { ExpirationDate = DateTime.UtcNow.AddDays(30) }) : null).Service);
			// Every report build returns a one-byte file flagged OkWithWarnings. This result alone
			// has to move the session into the warning state.
			b.RegisterInstance(StandIn<IMelneRioReportService>.Create((m, _) => m.Name == nameof(IMelneRioReportService.BuildScheduleWebViewReport)
				? Task.FromResult(new ReportResultDataDto { ReportId = 94, DisplayName = "Inventory", FileName = "Inventory.pdf", FileBytes = [1], ResultType = ReportResultType.OkWithWarnings })
				: null).Service);
			b.RegisterInstance(email.Service);
		});
		var job = scope.ResolveKeyed<IScheduleTaskInstance>(type,
			new TypedParameter(typeof(IScheduleTaskSession), session), new TypedParameter(typeof(Serilog.ILogger), Serilog.Log.Logger));

		await job.Execute(null, default);

		(job as IDisposable)?.Dispose();
		// Returns the session's call record and the mail service's call record for the assertions.
		return (log, email.Record);
	}

	/// <summary>
	/// Finds the non-public static generic Set on the NativeMethods type in ReporterSettings'
	/// assembly by reflection, closes it over T, and calls it with the static Legacy field, the
	/// value and the setting's name.
	/// </summary>
	private static void SetSetting<T>(string name, T value)
	{
		var settings = typeof(ReporterSettings).Assembly.GetType("NativeMethods")!;
		settings.GetMethod("Set", BindingFlags.Static | BindingFlags.NonPublic)!.MakeGenericMethod(typeof(T))
			.Invoke(null, [settings.GetField("Legacy", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null), value, name]);
	}

	private static int FreePort()
	{
		// Port 0 lets the OS choose a free loopback port. Disposing the probe frees that port so
		// the HttpListener can take it.
		using var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		return ((IPEndPoint)probe.LocalEndpoint).Port;
	}
}
