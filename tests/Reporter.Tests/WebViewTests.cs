using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Service.Managers;
using Cyleno.Reporter.Service.Services.WebView;
using Cyleno.Reporter.Service.Utilities.Interfaces;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using MelneRio.TokenProvider;
using ReporterWeb.Tests;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The web API's web view on the service's web-view services. The report template is ReportProcessingTests' (the
/// report provider answers with it), and the caching service, which prepares and queries the report's data sets,
/// is answered by the test from ReportProcessingTests' job rows with 099's query engine (the caching service, 082,
/// runs on PostgreSQL and asks the reporter's API for its data: it is not started here).
/// </summary>
public sealed class WebViewFixture() : ReporterWebFixture(b =>
{
	b.RegisterInstance(new Reports()).As<IReportProvider>();
	/// <summary>
	/// Every client the factory gives is the static Cache's, so the test can inspect what was
	/// prepared and released.
	/// </summary>
	b.RegisterInstance(CachingService.Factory).As<IChamberOfReportsClientFactory>();
	// The chart captures' token (the token store is SQL Server's).
	b.RegisterInstance(new CaptureServiceFactory(StandIn<IAccessTokenProvider>.Create((m, _) => m.Name == nameof(IAccessTokenProvider.CreateTokenPair)
		? Task.FromResult(new JwtTokenPair { JwtRefreshToken = "refresh" }) : null).Service)).As<ICaptureServiceFactory>();
	// The services that the web view's routes reach, in this scope (they are the service's singletons).
	b.RegisterType<WebViewSessionService>().As<IWebViewSessionService>().SingleInstance();
	b.RegisterType<WebViewReportDataContextService>().As<IWebViewReportDataContextService>().SingleInstance();
	b.RegisterType<WebViewSourceService>().As<IWebViewSourceService>().SingleInstance();
	b.RegisterType<WebViewSectionDataService>().As<Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.IWebViewSectionDataService>().SingleInstance();
	/// <summary>
	/// Unlike the services above, these two are resolved anew each time.
	/// </summary>
	b.RegisterType<WebViewDataSourceService>().As<Cyleno.Reporter.ReportProcessing.Rendering.Interfaces.IWebViewDataSourceService>();
	b.RegisterType<MelneRioReportService>().As<IMelneRioReportService>();
	b.RegisterType<WebViewReportsGenerationService>().As<IWebViewReportsGenerationService>().SingleInstance();
	b.RegisterType<WebViewExportService>().As<IWebViewExportService>().SingleInstance();
})
{
	public static readonly CachingService Cache = new();

	private sealed class Reports : IReportProvider
	{
		/// <summary>
		/// No layout; the template below is built from whatever layout it is passed.
		/// </summary>
		public Task<Cyleno.Reporter.Shared.Infos.WebView.Layout.WebViewLayoutInfo> GetWebViewReportLayout(int reportId, System.Threading.CancellationToken cancellationToken) =>
			Task.FromResult<Cyleno.Reporter.Shared.Infos.WebView.Layout.WebViewLayoutInfo>(null);

		public Task<Cyleno.Reporter.ReportProcessing.WebViewReport> GetWebViewReport(int reportId, System.Threading.CancellationToken cancellationToken) =>
			Task.FromResult(ReportProcessingTests.MakeReport(ReportProcessingTests.Report()));

		public Task<Cyleno.Reporter.ReportProcessing.WebViewReport> GetWebViewReportTemplate(Cyleno.Reporter.Shared.Dtos.ReportHeaderDto reportHeader,
			Cyleno.Reporter.Shared.Infos.WebView.Layout.WebViewLayoutInfo layoutConfiguration, System.Collections.Generic.IReadOnlyDictionary<string, string> parameters,
			System.Threading.CancellationToken cancellationToken) =>
			Task.FromResult(ReportProcessingTests.MakeReport(ReportProcessingTests.Report(layoutConfiguration)));
	}
}

/// <summary>The caching service's answers: each prepared resource holds the job rows; queries run through 099.</summary>
public sealed class CachingService
{
	/// <summary>
	/// Every member of the factory answers with the same client.
	/// </summary>
	public static IChamberOfReportsClientFactory Factory => StandIn<IChamberOfReportsClientFactory>.Create((_, _) => Task.FromResult(WebViewFixture.Cache.Client)).Service;

	/// <summary>
	/// Resource id to the names of its prepared data sets; a query on anything else fails its
	/// assertion.
	/// </summary>
	public readonly ConcurrentDictionary<Guid, string[]> Prepared = new();
	public readonly ConcurrentBag<Guid> Released = new();
	/// <summary>
	/// Forward query id to its request and the number of rows read so far.
	/// </summary>
	private readonly ConcurrentDictionary<Guid, (ReportDataRequestDto Request, int Read)> _forward = new();
	public IChamberOfReportsClient Client { get; }

	public CachingService()
	{
		Client = StandIn<IChamberOfReportsClient>.Create((m, a) => m.Name switch
		{
			nameof(IChamberOfReportsClient.PrepareReportResourceAsync) => Prepare((CreateReportResourceRequestDto)a[0]),
			nameof(IChamberOfReportsClient.GetAsyncTask) => Task.FromResult(new AsyncTaskResponseDto(AsyncTaskStatus.Success, (Guid)a[0], null, [1])),
			nameof(IChamberOfReportsClient.QueryPreparedReportResourceAsync) => Task.FromResult(Query((ReportDataRequestDto)a[0], 0, null)),
			nameof(IChamberOfReportsClient.CreateForwardQuery) => Task.FromResult(Forward((ReportDataRequestDto)a[0])),
			nameof(IChamberOfReportsClient.ReadForwardQuery) => Task.FromResult(Read((Guid)a[0], (int)a[1])),
			nameof(IChamberOfReportsClient.ReleaseResource) => Release((Guid)a[0]),
			_ => null
		}).Service;
	}

	private Task<AsyncTaskResponseDto> Prepare(CreateReportResourceRequestDto request)
	{
		Prepared[request.ResourceId] = request.DataSets.Select(d => d.DataSetName).ToArray();
		// Preparing answers Pending; success comes only from the status query.
		return Task.FromResult(new AsyncTaskResponseDto(AsyncTaskStatus.Pending, request.ResourceId, null, []));
	}

	private Task Release(Guid resourceId)
	{
		Released.Add(resourceId);
		return Task.CompletedTask;
	}

	private DataPageResponseDto Query(ReportDataRequestDto request, int skip, int? take)
	{
		Assert.True(Prepared.TryGetValue(request.ResourceId, out var dataSets) && dataSets.Contains(request.DataSetName), "the resource was prepared");
		var query = request.Query.ToQuery();
		var rows = ReportProcessingTests.Jobs.AsQueryable();
		if (query != null)
			rows = rows.ApplyQuery(new Cyleno.Reporter.SortAndFind.Abstractions.SortAndFindQuery { Filter = query.Filter, Sort = query.Sort });
		// totalCount is the filtered row count before paging.
		var all = rows.ToList();
		// Applies the query's offset, then the rows already read, then takes the forward batch, or
		// else the query's limit, or else everything. With 3 jobs and limit 2 that gives 2 items
		// and a total of 3. Forward reads in batches of 2 give 2 rows, then 1, then none.
		var page = all.Skip(query?.Offset ?? 0).Skip(skip).Take(take ?? query?.Limit ?? int.MaxValue);
		return new DataPageResponseDto(page.Select(j => (object)JsonSerializer.SerializeToElement(j)).ToList(), all.Count);
	}

	private Guid Forward(ReportDataRequestDto request)
	{
		var id = Guid.NewGuid();
		_forward[id] = (request, 0);
		return id;
	}

	private DataPageResponseDto Read(Guid queryId, int batch)
	{
		var (request, read) = _forward[queryId];
		var page = Query(request, read, batch);
		// The cursor moves by the rows returned, so an exhausted query keeps answering empty
		// pages.
		_forward[queryId] = (request, read + page.Items.Count);
		return page;
	}
}

[Collection("ReporterDbContext default options")]
public class WebViewTests(WebViewFixture web) : IClassFixture<WebViewFixture>
{
	/// <summary>
	/// The definition's Uid; the routes below address the template by it.
	/// </summary>
	private static readonly Guid Template = Guid.Parse("6d0c4d38-2f1e-4a5b-9c1d-8e7f6a5b4c3d");

	/// <summary>The template of ReportProcessingTests' report, once.</summary>
	private static async Task AddTemplate(ReporterDbContext db)
	{
		// Both facts call this on the fixture's shared database, so only the first call adds the
		// definition.
		if (!db.RsReportDefinitions.Any(d => d.Uid == Template))
			db.Add(new RsReportDefinition { Id = 95, Name = "jobs", DisplayName = "Backup jobs", Uid = Template, ReportType = ReportTemplateType.WebView });
		// Saves even when nothing is added, which also commits the rows the caller added before
		// the call.
		await db.SaveChangesAsync();
	}

	[Fact]
	public async Task A_web_view_session_reads_a_section_and_exports_the_report()
	{
		// Set again in each test because the other fixtures in the collection set the same static
		// options to their own.
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Base;
		await using (var db = web.Db())
		{
			db.Add(new Cyleno.Reporter.Entities.Common.CommonUser { Id = 1, Name = "tester", RoleType = MelneRio.Enums.AccessTokenRole.Administrator });
			await db.SaveChangesAsync();
			await AddTemplate(db);
		}

		var session = (await web.Get("api/v2.3/webview/sessions/start", body: new { })).GetProperty("sessionId").GetGuid();
		var task = await web.Get($"api/v2.3/webview/report/tasks/{Template}/dataset/jobs/start", body: new { parameters = Array.Empty<object>(), session = new { sessionId = session } });
		var resource = task.GetProperty("id").GetGuid();
		// Waits at most 50 × 100 ms = 5 s for the data set task to complete.
		for (var i = 0; i < 50 && (await web.Get($"api/v2.3/webview/report/tasks/{resource}/status")).GetProperty("state").GetString() != "Completed"; i++)
			await Task.Delay(100);

		// The section's rows (section 1) in its default order, two a page, formatted as the section says.
		var page = await web.Get($"api/v2.3/webview/report/tasks/{Template}/sections/jobsTable/data",
			body: new { session = new { sessionId = session }, resourceId = resource, query = new { limit = 2 } });
		Assert.Equal(3, page.GetProperty("totalCount").GetInt32());
		var rows = page.GetProperty("items").EnumerateArray().ToList();
		Assert.Equal(["Daily", "Weekly"], rows.Select(r => r.GetProperty("Name").GetString()));
		// The size comes back as text, formatted with a thousands separator and one decimal.
		Assert.Equal("1,234.5", rows[0].GetProperty("SizeGb").GetString());

		var export = await web.Get("api/v2.3/webview/reports/export/start", body: new
		{
			reportName = "Backup jobs", resourceId = resource, session = new { sessionId = session },
			layout = new { reportTemplateId = Template, pageParameters = new { pageFormat = "A4", pageOrientation = "Landscape" } }, export = new { filename = "jobs", format = "Csv" }
		});
		var file = export.GetProperty("id").GetGuid();
		var status = export;
		// Polls while the export is Idle or Running, at most 100 × 100 ms = 10 s.
		for (var i = 0; i < 100 && status.GetProperty("state").GetString() is "Idle" or "Running"; i++)
		{
			await Task.Delay(100);
			status = await web.Get($"api/v2.3/webview/reports/export/status?taskId={file}");
		}
		Assert.True(status.GetProperty("state").GetString() == "Completed", status.ToString());
		var exported = await web.Scope.Resolve<IFileStorageService>().GetFileResource(file);
		using (var zip = ZipFile.OpenRead(exported.PhysicalFileName))
		using (var reader = new StreamReader(Assert.Single(zip.Entries).Open(), Encoding.UTF8))
			Assert.Equal("Job,Repository,Size\nDaily,Main,\"1,234.5\"\nWeekly,Main,20.0\nArchive,Tape,3.0\n".ReplaceLineEndings(), reader.ReadToEnd());
		Assert.Equal("jobs.zip", exported.DisplayFileName);

		// Finishing the session releases its resource at the caching service, and later section
		// reads answer 410 Gone.
		using (var finish = await web.Client.PostAsync("api/v2.3/webview/sessions/finish", new System.Net.Http.StringContent($"{{\"sessionId\":\"{session}\"}}", Encoding.UTF8, "application/json")))
			Assert.True(finish.IsSuccessStatusCode);
		Assert.Contains(resource, WebViewFixture.Cache.Released);
		await web.Get($"api/v2.3/webview/report/tasks/{Template}/sections/jobsTable/data", HttpStatusCode.Gone,
			new { session = new { sessionId = session }, resourceId = resource, query = new { limit = 2 } });
	}

	/// <summary>
	/// 102's scheduled report job on a web-view report, as the scheduler builds it: the report is rendered from the
	/// data its session has prepared (CSV) and mailed through 086 to a local SMTP listener, behind the monitor's
	/// licence check, which the test answers with a licence.
	/// </summary>
	[Fact]
	public async Task A_scheduled_report_job_renders_and_mails_the_report()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		await using (var db = web.Db())
		{
			db.Add(new Cyleno.Reporter.Entities.Common.CommonUser { Id = 4, Name = "owner", DisplayName = "Owner", RoleType = MelneRio.Enums.AccessTokenRole.Administrator });
			await AddTemplate(db);
			// Links definition 95 to a web resource.
			db.Add(new Cyleno.Reporter.Entities.Reporter.Resources.DefinitionResource { Id = 97, DefinitionId = 95, ResourceId = 0, DefinitionType = DefinitionType.Web });
			db.Add(new RsReport { Id = 98, RsReportDefinitionId = 95, DisplayName = "Weekly jobs", Description = "Jobs by size" });
			db.Add(new Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase { Id = 99, TaskName = "Report job", TaskType = TaskType.ScheduleReporting });
			db.Add(new Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting
			{
				TaskId = 99, ReportId = 98, UserId = 4,
				ReportSettings = new Cyleno.Reporter.Shared.Infos.Reports.ReportScheduleSettings { SsrsReportFormat = Cyleno.Reporter.Shared.Enums.ReportRenderFormats.Csv },
				EmailSettings = new Cyleno.Reporter.Shared.Infos.Email.ReportEmailMessageSetting { To = "ops@example.test", Subject = "%ReportName% this week" }
			});
			await db.SaveChangesAsync();
		}

		using var smtp = new EmailTests.SmtpListener();
		var email = (Cyleno.Reporter.Email.EmailService)web.Container.Resolve<IEmailService>(); // its settings, which the job's service reads
		await email.GetSettingsAsync();
		var server = await email.CreateServerAsync(new GrpcEmailServiceProto.NewEmailServerData { SmtpSettings = new GrpcEmailServiceProto.SmtpServerSettings { Host = "127.0.0.1", Port = smtp.Port, From = "reporter@example.test" } });
		// Selects the SMTP server just created, pointing at the local listener, and turns
		// notifications on.
		await email.SetSettingsAsync(new GrpcEmailServiceProto.EmailSettingsData { SelectedKind = GrpcEmailServiceProto.EmailServerKind.Smtp, EnableEmailNotifications = true, SmtpServerId = server.ServerId });

		var (session, log) = StandIn<Cyleno.Reporter.Scheduler.IScheduleTaskSession>.Create((m, _) => m.Name switch
		{
			"get_TaskId" => 99, "get_SessionId" => 2, "get_TaskName" => "Report job", _ => null
		});
		await using var scope = web.Scope.BeginLifetimeScope(b =>
		{
			b.RegisterInstance(StandIn<Cyleno.Reporter.Shared.Interfaces.Accessor.IMonitorLicenseAccessor>.Create((m, _) => m.Name == "GetLicenseInfo"
				? Task.FromResult(new Cyleno.Reporter.Shared.Infos.Licensing.MelneRioLicenseInfo { ExpirationDate = DateTime.UtcNow.AddDays(30) }) : null).Service);
			b.RegisterInstance(StandIn<Cyleno.Reporter.Shared.Interfaces.PublicAPI.IAlarmManager>.Create().Service);
			b.RegisterType<Cyleno.Reporter.Email.EmailService>().As<IEmailService>();
		});
		// Resolved by task type, with the session and the logger passed as typed parameters.
		var job = scope.ResolveKeyed<Cyleno.Reporter.Scheduler.IScheduleTaskInstance>(TaskType.ScheduleReporting,
			new TypedParameter(typeof(Cyleno.Reporter.Scheduler.IScheduleTaskSession), session), new TypedParameter(typeof(Serilog.ILogger), Serilog.Log.Logger));

		await job.Execute(null, default).WaitAsync(TimeSpan.FromSeconds(60));

		var (_, to, data) = await smtp.Received.WaitAsync(TimeSpan.FromSeconds(30));
		Assert.Equal("<ops@example.test>", Assert.Single(to));
		// The report's name is its template's; the rendered report (CSV, as zipped CSV files) is attached.
		Assert.Contains("Subject: Backup jobs overview this week", data);
		Assert.Contains("Backup jobs overview.zip", data);
		// The job must log no error to its session.
		Assert.DoesNotContain(log.Calls, c => c.Method == nameof(Cyleno.Reporter.Scheduler.IScheduleTaskSession.AddSessionLogErrorAsync));
		// The schedule runs as its owner.
		Assert.Contains(log.Calls, c => c.Args.FirstOrDefault() is string text && text.EndsWith("for user \"Owner\""));
	}
}

