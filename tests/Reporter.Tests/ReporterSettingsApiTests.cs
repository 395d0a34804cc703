using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Bv;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Service.Managers.Models;
using Cyleno.Reporter.Service.Services.Chatbot;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.Chatbot;
using MelneRio.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using ReporterWeb.Tests;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The web API on 096's container as <see cref="ReporterWebFixture"/> starts it, with what else these machines
/// lack answered in its child scope: the monitor's credential store (kept in memory), the product's name and
/// version with the chatbot's configuration (the reporter configuration, with the chatbot service wired in that
/// scope so that it reads them), and a signed-in user with a SID. SQL Server's procedures and functions that the routes reach are answered by
/// <see cref="SqlServerAnswers"/>.
/// </summary>
public sealed class ReporterSettingsWebFixture() : ReporterWebFixture(b =>
{
	/// <summary>
	/// Members not matched here answer null.
	/// </summary>
	b.RegisterInstance(StandIn<IMonitorCredentialsAccessor>.Create((m, a) => m.Name switch
	{
		nameof(IMonitorCredentialsAccessor.AddCredentials) => Task.FromResult(Credentials.Add((CredentialCreateRequestDto)a[0])),
		nameof(IMonitorCredentialsAccessor.GetAllCredentials) => Task.FromResult(Credentials.Values.ToList()),
		_ => null
	}).Service);
	b.RegisterInstance(StandIn<IReporterConfiguration>.Create((m, _) => m.Name switch
	{
		nameof(IReporterConfiguration.GetProductName) => "Cyleno ONE",
		nameof(IReporterConfiguration.GetProductVersion) => "13.0.0",
		nameof(IReporterConfiguration.GetChatbotConfiguration) => Task.FromResult(new ChatbotConfigurationInfo { Enabled = true, Mode = ChatbotMode.Service }),
		_ => null
	}).Service);
	b.RegisterType<ChatbotService>().As<IChatbotService>().SingleInstance();
	/// <summary>
	/// Any token validates as admin user 1 with SID S-1-5-21-1000.
	/// </summary>
	b.RegisterInstance(StandIn<IWebApiAccessManager>.Create((m, _) => m.Name == nameof(IWebApiAccessManager.ValidateAccessToken)
		? Task.FromResult(new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, "tester"), new Claim(ClaimTypes.Role, nameof(AccessTokenRole.Admin)), new Claim("UserId", "1"), new Claim(ClaimTypes.Sid, "S-1-5-21-1000")], "JWT")))
		: null).Service);
})
{
	public static readonly CredentialStore Credentials = new();

	public DbContextOptions<ReporterDbContext> WithSqlServerAnswers() =>
		new DbContextOptionsBuilder<ReporterDbContext>(Options).AddInterceptors(new SqlServerAnswers()).Options;

	/// <summary>The monitor's credentials as its accessor keeps them.</summary>
	public sealed class CredentialStore : ConcurrentDictionary<long, CredentialInfo>
	{
		public CredentialInfo Add(CredentialCreateRequestDto request)
		{
			// Ids follow the count: 1, 2, 3… The store is only ever added to.
			var info = new CredentialInfo { CredentialsId = Count + 1, UserName = request.UserName, Description = request.Description, Type = CredentialsType.Password, LastModified = DateTime.UtcNow };
			this[info.CredentialsId] = info;
			return info;
		}
	}

	/// <summary>
	/// The report packs' billing grid procedure over the costs the routes keep, the database clock, and the
	/// common server settings (SQLite has no schemas: reporter.ServerSettings holds that table's name).
	/// </summary>
	private sealed class SqlServerAnswers : DbCommandInterceptor
	{
		public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
		{
			// The SQL Server procedure is replaced by a query over the stored costs, with the
			// columns the billing grid reads.
			if (command.CommandText.Contains("rsrp_Showback_Common_GetGridsData"))
				command.CommandText = "SELECT c.\"ObjectID\" AS host_id, c.\"Cost\" AS cost, e.name AS host, '' AS parameters FROM \"utbl_Chargeback_Costs\" c JOIN \"Entity\" e ON e.id = c.\"ObjectID\" WHERE c.\"ObjectType\" = 2";
			else if (command.CommandText.Contains("GETUTCDATE()"))
				command.CommandText = "SELECT '2024-06-01 00:00:00' AS \"DbUtcNow\"";
			else if (command.CommandText.Contains("\"BackupRetentionPeriod\""))
				command.CommandText = "SELECT 24";
			// The base call runs after the rewrite, so the rewritten text is what executes.
			return base.ReaderExecutingAsync(command, eventData, result, cancellationToken);
		}
	}
}

[Collection("ReporterDbContext default options")]
public class ReporterSettingsApiTests(ReporterSettingsWebFixture web) : IClassFixture<ReporterSettingsWebFixture>
{
	private const string Rdl =
		"<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition\"><ReportParameters>" +
		"<ReportParameter Name=\"PropertyId\"><DataType>Integer</DataType><DefaultValue><Values><Value>1</Value></Values></DefaultValue></ReportParameter>" +
		"<ReportParameter Name=\"SID\"><DataType>String</DataType></ReportParameter></ReportParameters><DataSets><DataSet Name=\"Props\"><Query>" +
		"<DataSourceName>Reporter</DataSourceName><CommandText>SELECT \"Name\" AS Name, @Sid AS Viewer FROM \"Property\" WHERE \"Id\" = @Id</CommandText>" +
		"<QueryParameters><QueryParameter Name=\"@Id\"><Value>=Parameters!PropertyId.Value</Value></QueryParameter>" +
		"<QueryParameter Name=\"@Sid\"><Value>=Parameters!SID.Value</Value></QueryParameter></QueryParameters></Query>" +
		"<Fields><Field Name=\"Name\"><DataField>Name</DataField><rd:TypeName xmlns:rd=\"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner\">System.String</rd:TypeName></Field></Fields></DataSet></DataSets></Report>";

	private async Task<JsonElement> Send(HttpMethod method, string path, object body = null, HttpStatusCode expected = HttpStatusCode.OK)
	{
		using var request = new HttpRequestMessage(method, path) { Content = body == null ? null : new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json") };
		using var response = await web.Client.SendAsync(request);
		var text = await response.Content.ReadAsStringAsync();
		Assert.True(expected == response.StatusCode, $"{response.StatusCode}: {text}");
		// An empty body gives an undefined JsonElement instead of a parse error.
		return text.Length == 0 ? default : JsonDocument.Parse(text).RootElement;
	}

	private ReporterDbContext Db(LicenseType license)
	{
		// The options and the licence are set before the context is made, because the routes read
		// both.
		ReporterDbContext.OverrideDefaultOptions(web.WithSqlServerAnswers());
		web.License = license;
		return web.Db();
	}

	/// <summary>A scope of the service's container behind the licence check, as the fixture's.</summary>
	private ILifetimeScope Scope() => web.Container.BeginLifetimeScope(b => b.RegisterInstance(StandIn<ILicenseInformationService>.Create((m, _) =>
		m.Name == nameof(ILicenseInformationService.GetLicenseInfo) ? Task.FromResult(new OperationModeInformation { LicenseType = LicenseType.Full, SignatureCheckSuccessed = true }) : null).Service));

	[Fact]
	public async Task A_parameter_types_data_source_lists_its_parameters_and_reads_its_static_rows()
	{
		await using (var db = Db(LicenseType.Enterprise))
		{
			db.Add(new ExtensionParameterType { Id = 90, Name = "Region" });
			db.Add(new ParameterTypeDataSource { Id = 91, ParameterTypeId = 90, SourceType = (byte)Cyleno.Reporter.Shared.Infos.DataSources.DataSourceType.StaticKeyValueData, SourceAlias = "Regions",
				StaticData = "[{\"Key\":\"eu\",\"Value\":\"Europe\"},{\"Key\":\"us\",\"Value\":\"Americas\"},{\"Key\":\"ap\",\"Value\":\"Asia\"}]" });
			db.AddRange(new ParameterTypeDataSourceParameter { Id = 92, ParameterTypeDataSourceId = 91, ParameterName = "@Scope", ParameterType = "nvarchar", DefaultValue = "all" },
				new ParameterTypeDataSourceParameter { Id = 93, ParameterTypeDataSourceId = 91, ParameterName = "@Mode", ParameterValue = "list", IsBehaviourParameter = true });
			await db.SaveChangesAsync();
		}

		var parameters = await web.Get("api/v2.3/reportPacks/templates/parameterTypes/90/datasource/91/parameters");
		// Only @Scope is listed; the behaviour parameter @Mode is not.
		Assert.Equal("@Scope", parameters.EnumerateArray().Single().GetProperty("parameterName").GetString());

		// Sorted by value: Americas, Asia, Europe. With limit=1 the single item is us, and
		// totalCount still counts all three.
		var data = await web.Get("api/v2.3/reportPacks/templates/parameterTypes/90/datasource/91/data?limit=1&sort=[{\"property\":\"value\",\"direction\":\"ascending\"}]", body: Array.Empty<object>());
		Assert.Equal(3, data.GetProperty("totalCount").GetInt32());
		Assert.Equal("us", data.GetProperty("items").EnumerateArray().Single().GetProperty("key").GetString());

		await web.Get("api/v2.3/reportPacks/templates/parameterTypes/90/datasource/404/parameters", HttpStatusCode.NotFound);
	}

	private async Task<Guid> AddReportTemplate(ReporterDbContext db, int id, string name)
	{
		var uid = Guid.NewGuid();
		db.Add(new ExtensionModule { Id = id, Name = "Inventory pack", Uid = Guid.NewGuid() });
		db.Add(new ExtensionItem { Id = id, ExtensionModuleId = id });
		// id % 200 keeps the parameter type id in byte range, and distinct per template: 300 gives
		// 100, 310 gives 110.
		db.Add(new ExtensionParameterType { Id = (byte)(id % 200), Name = "Integer" });
		db.Add(new ExtensionItemParameter { Id = id, ExtensionItemId = id, ExtensionParameterTypeId = (byte)(id % 200), Name = "PropertyId", DisplayName = "Property", DefaultValue = "1", ValueType = "int" });
		db.Add(new ResourceLibrary { Id = id, Filename = $"{name}.rdl", Data = Encoding.UTF8.GetBytes(Rdl) });
		db.Add(new RsReportDefinition { Id = id, Name = name, DisplayName = "Properties", Uid = uid, ReportType = ReportTemplateType.Main });
		db.Add(new DefinitionResource { Id = id, DefinitionId = id, ResourceId = id, DefinitionType = DefinitionType.Report });
		// Template 300 gets properties 301 (CPU) and 302 (Memory).
		db.AddRange(new Cyleno.Reporter.Entities.Reporter.NotSorted.Property { Id = id + 1, Name = "CPU" }, new Cyleno.Reporter.Entities.Reporter.NotSorted.Property { Id = id + 2, Name = "Memory" });
		await db.SaveChangesAsync();
		return uid;
	}

	[Fact]
	public async Task A_report_templates_data_set_runs_with_the_given_parameters_and_gives_its_rows()
	{
		Guid uid;
		await using (var db = Db(LicenseType.Full))
			uid = await AddReportTemplate(db, 300, "props");

		await using var scope = Scope();
		var dataSet = await scope.Resolve<IReportViewDataManager>().GetReportDataSetData(uid.ToString(), "Props", new Dictionary<string, string> { ["PropertyId"] = "302" }, "S-1-5-21-7", default);
		// The parameter values come out in the report's order: PropertyId, then SID.
		Assert.Equal(["302", "S-1-5-21-7"], dataSet.Parameters.Select(p => p.ParameterValue));

		var rows = await scope.Resolve<IReportDataProvider>().InvokeReportDataSet(dataSet);
		// PropertyId 302 selects Memory; Viewer echoes the SID that was passed in.
		Assert.Equal(("Memory", "S-1-5-21-7"), ((string)rows.Rows.Cast<System.Data.DataRow>().Single()["Name"], (string)rows.Rows[0]["Viewer"]));

		// An unknown data set name throws.
		await Assert.ThrowsAsync<ObjectNotFoundException>(() => scope.Resolve<IReportViewDataManager>().GetReportDataSetData(uid.ToString(), "Missing", null, null, default));
	}

	/// <summary>The view data that 088's report service streams to a report viewer, for a saved report.</summary>
	[Fact]
	public async Task A_saved_reports_view_data_carries_its_saved_parameter_values_and_data_tables()
	{
		await using (var db = Db(LicenseType.Full))
		{
			await AddReportTemplate(db, 310, "props-saved");
			db.Add(new CommonUser { Id = 31, Name = "owner", Sid = "S-1-5-21-31" });
			db.Add(new RsReport { Id = 311, RsReportDefinitionId = 310, DisplayName = "CPU only", UserId = 31 });
			// The saved value 311 overrides the default 1 and selects CPU.
			db.Add(new RsReportParameterValue { Id = 312, RsReportId = 311, ExtensionItemParameterId = 310, Value = "311" });
			await db.SaveChangesAsync();
		}

		await using var scope = Scope();
		// The viewer's SID differs from the author's; the author's SID comes from the report
		// owner.
		var view = await scope.Resolve<IReportViewDataManager>().ViewReport(311, "S-1-5-21-9", "127.0.0.1", false, false, default);

		Assert.Equal(("CPU only", "Inventory pack", "S-1-5-21-31"), (view.ReportName, view.ReportPackName, view.ReportAuthorSid));
		// The RDL that is sent carries the saved value in place of the default.
		Assert.Contains("<Value>311</Value>", view.ReportContent);
		// Data tables are keyed by data set name and serialized.
		var table = CustomDataTableSerializer.Deserialize(view.DataTables["Props"]);
		Assert.Equal("CPU", table.Rows.Cast<System.Data.DataRow>().Single()["Name"]);

		await Assert.ThrowsAsync<ObjectNotFoundException>(() => scope.Resolve<IReportViewDataManager>().ViewReport(404, null, null, true, false, default));
	}

	[Fact]
	public async Task Business_view_categories_list_their_groups()
	{
		await using (var db = Db(LicenseType.Full))
		{
			// Group 502 is deleted, so it is left out of its category's groups and answers 404.
			db.AddRange(new Entity { Id = 500, Type = 28, Name = "Departments", MorefType = "bv", MorefValue = "c1" },
				new Entity { Id = 501, Type = 32, Name = "Finance", MorefType = "bv", MorefValue = "g1" },
				new Entity { Id = 502, Type = 32, Name = "Old group", MorefType = "bv", MorefValue = "g2", DeleteTime = DateTime.UtcNow });
			db.AddRange(new BusinessView { Id = 501, ParentId = 500 }, new BusinessView { Id = 502, ParentId = 500 });
			await db.SaveChangesAsync();
		}

		var categories = await web.Get("api/v2.3/businessview/categories");
		var departments = categories.GetProperty("items").EnumerateArray().Single(c => c.GetProperty("categoryId").GetInt64() == 500);
		Assert.Equal([501], departments.GetProperty("groupIds").EnumerateArray().Select(g => g.GetInt64()));
		Assert.Equal(500, (await web.Get("api/v2.3/businessview/groups/501")).GetProperty("categoryId").GetInt64());
		await web.Get("api/v2.3/businessview/groups/502", HttpStatusCode.NotFound);
	}

	/// <summary>
	/// A business-view parameter as the report processing hands it to the data provider: each selected path gives its
	/// deepest group (with its category), category or the uncategorized objects (0); an object alone gives its groups.
	/// </summary>
	[Fact]
	public async Task A_business_view_parameters_selections_become_categories_and_groups()
	{
		await using (var db = Db(LicenseType.Full))
		{
			db.AddRange(new Entity { Id = 520, Type = 28, Name = "Sites", MorefType = "bv", MorefValue = "c5" }, new Entity { Id = 521, Type = 32, Name = "Paris", MorefType = "bv", MorefValue = "g5" },
				new Entity { Id = 522, Type = 3, Name = "vm-p", MorefType = "VirtualMachine", MorefValue = "vm-522" });
			db.Add(new BusinessView { Id = 521, ParentId = 520 });
			db.Add(new BusinessViewGroup { Id = 5, EntityId = 522, GroupId = 521 });
			await db.SaveChangesAsync();
		}

		await using var scope = Scope();
		var provider = scope.Resolve<IReportDataProvider>();
		// The first path ends at group 521 in category 520 and gives 520-521. The second path has
		// 0 and gives the uncategorized objects.
		Assert.Equal("520-521,0", await provider.UpdateBusinessViewParameter(
			"{\"DefaultValues\":[\"-1\"],\"SelectedValue\":{\"Value\":{\"toJson\":[\"-1\"]}},\"SelectedValues\":[{\"Value\":{\"Ids\":[-1,520,521,522]}},{\"Value\":{\"Ids\":[-1,0,276]}}]}"));
		// 522 alone gives its group 521 in category 520.
		Assert.Equal("-1,520,520-521", await provider.UpdateBusinessViewParameter("-1;-1.0x208;522"));
		// A dashed pair comes back as given, though no entities 7 or 2 exist.
		Assert.Equal("7-2", await provider.UpdateBusinessViewParameter("7-2"));
	}

	/// <summary>
	/// A project is created and listed; its calculation counts the host's CPU in use and what the project adds
	/// against the thresholds.
	/// </summary>
	[Fact]
	public async Task A_deployment_project_is_created_listed_and_calculated_against_the_thresholds()
	{
		await using (var db = Db(LicenseType.Ultimate))
		{
			db.Add(new Entity { Id = 600, Type = 2, Name = "esx-cp", MorefType = "HostSystem", MorefValue = "host-600", ObjectKey = "host-600" });
			// CPU: 2000 MHz in use plus 2 × 2500 MHz makes 7000 of 4 × 2000 = 8000 MHz, 87.5%.
			// That is over 80 and within 100.
			db.Add(new VwEsx { Id = 600, CpuMhz = 2000, CpuCoreCount = 4, CpuUsage = 2000, MemorySize = 64L * 1024 * 1024 * 1024, MemoryUsage = 16 * 1024 });
			await db.SaveChangesAsync();
		}

		await Send(HttpMethod.Post, "api/v2.3/deploymentProjects", new
		{
			name = "Web farm", dueDate = new DateTime(2030, 1, 1), containerName = "esx-cp", containerExternalId = "host-600",
			projectItems = new[] { new { actionType = 1, type = 1, name = "web", cpu = 2500, memory = 8192, count = 2 } }
		});
		var project = (await web.Get("api/v2.3/deploymentProjects")).GetProperty("items").EnumerateArray().Single(p => p.GetProperty("name").GetString() == "Web farm");
		var id = project.GetProperty("projectId").GetInt32();
		Assert.Equal("Pending", project.GetProperty("state").GetString());
		Assert.Equal(2, (await web.Get($"api/v2.3/deploymentProjects/{id}")).GetProperty("projectItems").EnumerateArray().Single().GetProperty("count").GetInt32());

		await Send(HttpMethod.Patch, "api/v2.3/deploymentProjects/thresholds", new { cpuMaxLoad = 80, memoryMaxLoad = 80, storageMaxLoad = 80 });
		await Send(HttpMethod.Post, "api/v2.3/deploymentProjects/calculate", new[] { id });
		Assert.Equal("Failed", (await web.Get($"api/v2.3/deploymentProjects/{id}")).GetProperty("calculationState").GetString());
		// Only the CPU threshold changes between the two calculations, so the verdict rests on
		// CPU.
		await Send(HttpMethod.Patch, "api/v2.3/deploymentProjects/thresholds", new { cpuMaxLoad = 100, memoryMaxLoad = 80, storageMaxLoad = 80 });
		await Send(HttpMethod.Post, "api/v2.3/deploymentProjects/calculate", new[] { id });
		Assert.Equal("Passed", (await web.Get($"api/v2.3/deploymentProjects/{id}")).GetProperty("calculationState").GetString());

		await web.Get("api/v2.3/deploymentProjects/404", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Credentials_are_saved_in_the_monitor_and_read_back()
	{
		// The context is made only to set the options and the licence.
		Db(LicenseType.Enterprise).Dispose();
		var saved = await Send(HttpMethod.Post, "api/v2.3/credentials", new { type = "Password", userName = @"corp\svc", password = "secret", description = "vCenter" });
		var listed = (await web.Get("api/v2.3/credentials")).GetProperty("items").EnumerateArray().Single(c => c.GetProperty("credentialsId").GetInt64() == saved.GetProperty("credentialsId").GetInt64());
		Assert.Equal(@"corp\svc", listed.GetProperty("userName").GetString());

		// An SshKey request with only a user name is refused.
		await Send(HttpMethod.Post, "api/v2.3/credentials", new { type = "SshKey", userName = "root" }, HttpStatusCode.BadRequest);
	}

	[Fact]
	public async Task Collecting_sessions_show_each_collecting_tasks_last_session_and_the_event_log_the_others()
	{
		await using (var db = Db(LicenseType.Server))
		{
			db.AddRange(new TaskBase { Id = 700, TaskName = "vc01.corp", TaskType = TaskType.EvteTo }, new TaskBase { Id = 701, TaskName = "Database maintenance", TaskType = TaskType.DataAdministration });
			db.AddRange(new TaskSession { Id = 702, TaskId = 700, Status = ScheduleSessionStatus.Success, StartDate = new DateTime(2024, 6, 1), Visible = true },
				new TaskSession { Id = 703, TaskId = 700, Status = ScheduleSessionStatus.Failed, StartDate = new DateTime(2024, 6, 2), Visible = true },
				new TaskSession { Id = 704, TaskId = 701, Status = ScheduleSessionStatus.Success, StartDate = new DateTime(2024, 6, 2), Visible = true });
			db.Add(new TaskSessionLog { Id = 705, SessionId = 704, Details = "Retention policy processing completed.", LogDateTime = new DateTime(2024, 6, 2) });
			await db.SaveChangesAsync();
		}

		var collecting = (await web.Get("api/v2.3/dataCollection/tasks")).GetProperty("items").EnumerateArray().Single(s => s.GetProperty("taskId").GetInt32() == 700);
		// The last session is the one with the latest start date, 703, which failed; 702 is older.
		Assert.Equal((703, "Failed"), (collecting.GetProperty("sessionId").GetInt32(), collecting.GetProperty("status").GetString()));
		Assert.Equal(1, (await web.Get("api/v2.3/dataCollection/status")).GetProperty("tasksFailed").GetInt32());

		web.License = LicenseType.Standard;
		var events = (await web.Get("api/v2.3/sessions")).GetProperty("items").EnumerateArray().Select(s => s.GetProperty("jobSessionId").GetInt32()).ToList();
		// The event log lists sessions of non-collecting tasks only.
		Assert.Contains(704, events);
		Assert.DoesNotContain(703, events);
		Assert.Equal("Retention policy processing completed.", (await web.Get("api/v2.3/sessions/704/details")).EnumerateArray().Single().GetProperty("details").GetString());
		// 703 belongs to a collecting task, so it is not found in the event log.
		await web.Get("api/v2.3/sessions/703", HttpStatusCode.NotFound);
	}

	/// <summary>The settings that a successful check keeps under its update key are the ones saved.</summary>
	[Fact]
	public async Task Checked_ssrs_settings_are_saved_by_their_update_key_and_disabled()
	{
		Db(LicenseType.Full).Dispose();
		// The settings are kept under a key, as a successful check leaves them.
		var key = web.Container.Resolve<IConfigurationStore>().AddConfiguration(JsonSerializer.Serialize(new SetSsrsSettingsDto
			{ Uri = "https://ssrs.corp/ReportServer", UserName = @"corp\rs", Password = "secret", Enable = true }));

		await Send(HttpMethod.Post, "api/v2.3/configuration/ssrs", new { updateKey = key });
		var settings = await web.Get("api/v2.3/configuration/ssrs");
		Assert.Equal(("https://ssrs.corp/ReportServer", @"corp\rs", true), (settings.GetProperty("uri").GetString(), settings.GetProperty("userName").GetString(), settings.GetProperty("enabled").GetBoolean()));
		await using (var db = web.Db())
			Assert.Equal("secret", (await db.ServerSettings.SingleAsync()).SsrsidentityPassword);

		await Send(HttpMethod.Post, "api/v2.3/configuration/ssrs", new { disable = true });
		Assert.False((await web.Get("api/v2.3/configuration/ssrs")).GetProperty("enabled").GetBoolean());
		// A key that no check stored is refused.
		await Send(HttpMethod.Post, "api/v2.3/configuration/ssrs", new { updateKey = "unchecked" }, HttpStatusCode.BadRequest);
	}

	[Fact]
	public async Task A_hosts_billing_cost_is_set_and_read_from_the_billing_grid()
	{
		await using (var db = Db(LicenseType.Enterprise))
		{
			db.Add(new Entity { Id = 800, Type = 2, Name = "esx-bill", MorefType = "HostSystem", MorefValue = "host-800" });
			await db.SaveChangesAsync();
		}

		await Send(HttpMethod.Patch, "api/v2.3/billing/cost/host", new { hostId = 800, cost = 12.5m });
		var host = (await web.Get("api/v2.3/billing/cost/hosts")).GetProperty("items").EnumerateArray().Single(h => h.GetProperty("hostId").GetInt32() == 800);
		Assert.Equal(("esx-bill", 12.5m), (host.GetProperty("hostName").GetString(), host.GetProperty("cost").GetDecimal()));

		// A negative cost is refused.
		await Send(HttpMethod.Patch, "api/v2.3/billing/cost/host", new { hostId = 800, cost = -1 }, HttpStatusCode.BadRequest);
	}

	/// <summary>
	/// The caching service's settings (retention of 12 months, 18 for one data set) under the backup
	/// retention of 24 months, as the caching service reads them; a prepared data set is read in batches until
	/// the session is released.
	/// </summary>
	[Fact]
	public async Task The_caching_services_retention_settings_and_prepared_business_view_are_read_by_it()
	{
		var dataset = Guid.NewGuid();
		await using (var db = Db(LicenseType.Professional))
		{
			db.Add(new CommonSetting { Key = "ReporterCachingServiceSettings", Value = $"{{\"RetentionPeriodMonths\":12,\"RetentionPolicies\":[{{\"DatasetUid\":\"{dataset}\",\"RetentionPeriodMonths\":18}}]}}" });
			db.AddRange(new Entity { Id = 900, Type = 28, Name = "Owners", MorefType = "bv", MorefValue = "c9" }, new Entity { Id = 901, Type = 32, Name = "Ops", MorefType = "bv", MorefValue = "g9" },
				new Entity { Id = 902, Type = 3, Name = "vm-a", MorefType = "VirtualMachine", MorefValue = "vm-902" }, new Entity { Id = 903, Type = 3, Name = "vm-b", MorefType = "VirtualMachine", MorefValue = "vm-903" });
			db.Add(new BusinessView { Id = 901, ParentId = 900 });
			db.AddRange(new BusinessViewGroup { Id = 1, EntityId = 902, GroupId = 901 }, new BusinessViewGroup { Id = 2, EntityId = 903, GroupId = 901 });
			db.Add(new ReporterMonitorMapping { ReporterObjectId = 42, MonitorObjectId = 902 });
			await db.SaveChangesAsync();
		}

		var retention = (await web.Get("api/v2.3/cor/configuration")).GetProperty("retentionPolicy");
		// 2024-06-01 minus 12 months.
		Assert.Equal(new DateTime(2023, 6, 1), retention.GetProperty("defaultRetentionTime").GetDateTime());
		// Minus the backup retention of 24 months.
		Assert.Equal(new DateTime(2022, 6, 1), retention.GetProperty("backupRetentionTime").GetDateTime());
		// Minus this data set's own 18 months.
		Assert.Equal(new DateTime(2022, 12, 1), retention.GetProperty("datasetRetentions").EnumerateArray().Single().GetProperty("retentionTime").GetDateTime());

		var session = Guid.NewGuid();
		await Send(HttpMethod.Post, $"api/v2.3/cor/report/resourceTasks/{session}/cachedDataset/businessView/start");
		var first = await Send(HttpMethod.Post, $"api/v2.3/cor/report/resourceTasks/{session}/cachedDataset/businessView/data?batchSize=1");
		// After one row in the first batch, the second gets the remaining row.
		var second = await Send(HttpMethod.Post, $"api/v2.3/cor/report/resourceTasks/{session}/cachedDataset/businessView/data?batchSize=5");
		var items = first.EnumerateArray().Concat(second.EnumerateArray()).ToList();
		Assert.Equal([902, 903], items.Select(i => i.GetProperty("monitorEntityId").GetInt64()).Order());
		Assert.All(items, i => Assert.Equal(("Ops", "Owners"), (i.GetProperty("groupTitle").GetString(), i.GetProperty("categoryTitle").GetString())));
		// Only 902 is mapped, to reporter object 42.
		Assert.Equal(42, items.Single(i => i.GetProperty("monitorEntityId").GetInt64() == 902).GetProperty("reporterObjectId").GetInt64());

		await Send(HttpMethod.Post, $"api/v2.3/cor/report/resourceTasks/{session}/release");
		// After release the session is gone and its data answers 404.
		await Send(HttpMethod.Post, $"api/v2.3/cor/report/resourceTasks/{session}/cachedDataset/businessView/data?batchSize=1", expected: HttpStatusCode.NotFound);
	}

	/// <summary>
	/// The chatbot service (a listener on 127.0.0.1 at the address of the ChatbotApiUrl setting) gets the
	/// question's template with the product, the licence and the user's hash; the answer is kept for the
	/// user when asked, and the service's maintenance answer is passed on.
	/// </summary>
	[Fact]
	public async Task The_chatbot_route_answers_a_question_through_the_chatbot_service()
	{
		Db(LicenseType.VSPC).Dispose();
		using var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		var port = ((IPEndPoint)probe.LocalEndpoint).Port;
		// The port was free a moment ago; the listener below takes it.
		probe.Stop();
		// HttpListener prefixes must end in a slash; the setting below has none.
		using var listener = new HttpListener { Prefixes = { $"http://127.0.0.1:{port}/ai/" } };
		listener.Start();
		var settings = typeof(SelvoVio.CommonSettings).Assembly.GetType("NativeMethods")!;
		settings.GetMethod("Set", BindingFlags.Static | BindingFlags.NonPublic)!.MakeGenericMethod(typeof(string))
			.Invoke(null, [settings.GetField("Common", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null), $"http://127.0.0.1:{port}/ai", nameof(SelvoVio.CommonSettings.ChatbotApiUrl)]);
		var asked = new ConcurrentQueue<JsonElement>();
		var serving = Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				var context = await listener.GetContextAsync();
				using var reader = new StreamReader(context.Request.InputStream);
				var question = JsonDocument.Parse(await reader.ReadToEndAsync()).RootElement;
				asked.Enqueue(question);
				// A question with a maintenance property gets a 503.
				context.Response.StatusCode = question.TryGetProperty("maintenance", out _) ? 503 : 200;
				// The token number counts the questions received, so t-1 means the first.
				await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes($"{{\"access_token\":\"t-{asked.Count}\",\"issued_unix_ts\":1717200000,\"ttl_sec\":600,\"product\":\"{context.Request.Url!.AbsolutePath}\"}}"));
				context.Response.Close();
			}
		});

		var answer = await Send(HttpMethod.Post, "api/v2.3/veeamintelligence/authenticate", new { cachePolicy = 1, cacheTtlSec = 60, requestTemplate = new { question = "How many VMs?" } });
		Assert.Equal(("t-1", "/ai/auth"), (answer.GetProperty("response").GetProperty("access_token").GetString(), answer.GetProperty("response").GetProperty("product").GetString()));
		var sent = asked.Single();
		Assert.Equal(("How many VMs?", "Cyleno ONE", "13.0.0", "VSPC"), (sent.GetProperty("question").GetString(), sent.GetProperty("product_name").GetString(), sent.GetProperty("product_version").GetString(), sent.GetProperty("license").GetString()));
		// The user hash is 64 characters long.
		Assert.Equal(64, sent.GetProperty("user_hash").GetString()!.Length);

		var cached = await Send(HttpMethod.Post, "api/v2.3/veeamintelligence/authenticate", new { cachePolicy = 2, cacheTtlSec = 60 });
		// Policy 2 answers from the cache; the listener still saw only one question.
		Assert.Equal(("Cache", "t-1", 1), (cached.GetProperty("source").GetString(), cached.GetProperty("response").GetProperty("access_token").GetString(), asked.Count));

		// The service's 503 is passed on to the caller.
		await Send(HttpMethod.Post, "api/v2.3/veeamintelligence/authenticate", new { cachePolicy = 0, requestTemplate = new { maintenance = true } }, HttpStatusCode.ServiceUnavailable);
		// Stopping the listener ends the serving loop's wait for a request.
		listener.Stop();
	}
}
