using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.ReportData;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Service;
using Cyleno.Reporter.Service.Services;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.WebApiService;
using DataSets;
using MelneRio.Enums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using ReporterWeb.Tests;
using SelvoVio;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The web API (103) on the reporter service's container as its start builds it (096 IocConfig), on 087's
/// model in in-memory SQLite, on a free port on 127.0.0.1. What these machines lack is answered in a child
/// scope of that container: the certificate bound to the port (HTTP.sys), the access-token store (SQL
/// Server behind the token provider: every bearer token is user id 1, the administrator unless the token names a role
/// and SID; whether a user's permissions are collected is the service's own answer) and the
/// licence and file-signature check, behind which the tests begin (its licence type is the test's). The
/// database's visible-infrastructure procedure answers that the data holds the VI infrastructure.
/// </summary>
public class ReporterWebFixture : IDisposable
{
	private readonly SqliteConnection _keeper;
	private readonly ILifetimeScope _scope;
	private readonly IReporterWebService _web;
	public readonly DbContextOptions<ReporterDbContext> Options;
	public readonly IContainer Container;
	public readonly HttpClient Client;
	public LicenseType License = LicenseType.Full;

	public ReporterWebFixture() : this(null)
	{
	}

	/// <summary>With more answers of what these machines lack, registered in the same child scope.</summary>
	protected ReporterWebFixture(Action<ContainerBuilder> register)
	{
		// The GUID gives each fixture its own named database, and a shared-cache in-memory
		// database lasts only while some connection to it stays open. Foreign keys are off, so
		// seeded rows are not checked against the rows they reference.
		var cs = $"Data Source=w{Guid.NewGuid():N};Mode=Memory;Cache=Shared;Foreign Keys=False";
		_keeper = new SqliteConnection(cs);
		_keeper.Open();
		Options = new DbContextOptionsBuilder<ReporterDbContext>().UseSqlite(cs).AddInterceptors(new VisibleInfrastructures()).Options;
		using (var db = new ReporterDbContext(DbPriority.Normal, Options))
			foreach (var ddl in db.Database.GenerateCreateScript().Split(";").Where(s => s.Trim().StartsWith("CREATE TABLE")))
			{
				// SQLite has no schemas: of two tables of one name the one the tests read is made (common.User,
				// reporter.ServerSettings, common.Setting), else the later one.
				var name = ddl.Trim().Split(' ')[2];
				// A table whose every DDL lacks its marker column is never created.
				if (name is "\"User\"" && !ddl.Contains("\"Deleted\"") || name is "\"ServerSettings\"" && !ddl.Contains("\"SSRSUri\"") || name is "\"Setting\"" && !ddl.Contains("\"key\""))
					continue;
				// Dropping first lets the later DDL of a repeated name replace the earlier table.
				db.Database.ExecuteSqlRaw($"DROP TABLE IF EXISTS {name}");
				// Each DDL drops "(max)", and NOT NULL text columns get ON CONFLICT REPLACE
				// DEFAULT ''. An insert of NULL into such a column stores '' instead of failing,
				// so seeds and service writes may leave strings unset.
				db.Database.ExecuteSqlRaw(ddl.Replace("(max)", "").Replace("TEXT NOT NULL", "TEXT NOT NULL ON CONFLICT REPLACE DEFAULT ''"));
			}
		// The monitor's views that the model reads (SQL Server views, which the script leaves out) become tables
		// of their columns, which the tests fill.
		using (var db = new ReporterDbContext(DbPriority.Normal, Options))
			foreach (var view in db.Model.GetEntityTypes().Where(t => t.GetViewName() != null && t.GetTableName() == null))
			{
				// Columns are named as the view maps them, which can differ from the property
				// names.
				var store = StoreObjectIdentifier.View(view.GetViewName()!, view.GetViewSchema());
				// The columns are untyped, so SQLite stores whatever the tests insert. IF NOT
				// EXISTS keeps any table the script already made.
				db.Database.ExecuteSqlRaw($"CREATE TABLE IF NOT EXISTS \"{store.Name}\" ({string.Join(", ", view.GetProperties().Select(p => $"\"{p.GetColumnName(store)}\""))})");
			}
		// The service's own contexts, built with the default options, reach this database and its
		// interceptor.
		ReporterDbContext.OverrideDefaultOptions(Options);

		// Port 0 lets the system pick a free port. The port is released at Stop so the web API can
		// bind it.
		using (var probe = new TcpListener(IPAddress.Loopback, 0))
		{
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// This writes the free port into the service's settings through their non-public
			// setter, under the store the Legacy field holds, so ReporterSettings.WebApiHttpsPort
			// returns it. It is set before the container is built and the service is started.
			var settings = typeof(ReporterSettings).Assembly.GetType("NativeMethods")!;
			settings.GetMethod("Set", BindingFlags.Static | BindingFlags.NonPublic)!.MakeGenericMethod(typeof(int))
				.Invoke(null, [settings.GetField("Legacy", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null), port, nameof(ReporterSettings.WebApiHttpsPort)]);
		}

		Cyleno.Reporter.WebApiService.Program.ConfigureTokenProvider(Convert.ToBase64String(Guid.NewGuid().ToByteArray()));
		Container = IocConfig.BuildContainer();
		var certificate = TestCertificate.Create();
		// The certificate bound to the port is the test's; the communication certificate (presented to the Monitor) is
		// the service's own.
		var own = new CertProviderService();
		var certificates = StandIn<ICertProviderService>.Create((m, a) => m.Name == nameof(ICertProviderService.TryGetBindedCert) ? certificate : m.Invoke(own, a)).Service;
		// The monitor's alarm calls go to the monitor the database names (MonitorTests.Start); its other calls are answered here.
		var monitor = StandIn<IMonitorAccessor>.Create((m, a) => m.Name is nameof(IMonitorAccessor.GetAvailableAlarmRemedies) or nameof(IMonitorAccessor.ResolveTriggeredAlarmAsync)
			? m.Invoke(Container.Resolve<IMonitorAccessor>(), a) : null);
		_scope = Container.BeginLifetimeScope(b =>
		{
			b.RegisterInstance(certificates);
			b.RegisterInstance(monitor.Service);
			// Any JWT passes, because its signature is never checked. Permission readiness is the
			// root container's own manager's answer, and every other call returns null.
			b.RegisterInstance(StandIn<IWebApiAccessManager>.Create((m, a) => m.Name switch
			{
				nameof(IWebApiAccessManager.ValidateAccessToken) => Task.FromResult(SignedIn((string)a[0])),
				nameof(IWebApiAccessManager.IsUserPermissionsReady) => m.Invoke(Container.Resolve<IWebApiAccessManager>(), a),
				_ => null
			}).Service);
			// License is read at each call, so a test's web.License holds for the requests made
			// after it is set.
			b.RegisterInstance(StandIn<ILicenseInformationService>.Create((m, _) => m.Name == nameof(ILicenseInformationService.GetLicenseInfo)
				? Task.FromResult(new OperationModeInformation { LicenseType = License, SignatureCheckSuccessed = true })
				: null).Service);
			// The subclass's RegisterStandIns runs after the caller's registrations. Both come
			// after the answers above, so their registrations win.
			register?.Invoke(b);
			RegisterStandIns(b);
		});
		// The service gets the same certificate provider, so the port is bound with the test
		// certificate.
		_web = new ReporterWebApiService(_scope, certificates);
		_web.Start();
		// Only the test certificate's thumbprint is accepted. Any other server certificate fails
		// the handshake.
		Client = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = (_, c, _, _) => c?.Thumbprint == certificate.Thumbprint })
		{
			BaseAddress = new Uri($"https://127.0.0.1:{ReporterSettings.WebApiHttpsPort}/"),
			DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(issuer: "reporter"))) }
		};
	}

	/// <summary>The bearer token's user: the administrator, or the role and SID that the token names.</summary>
	private static ClaimsPrincipal SignedIn(string token)
	{
		// ReadJwtToken does not validate the token, and it throws on a string that is not a JWT.
		var named = new JwtSecurityTokenHandler().ReadJwtToken(token).Claims.Where(c => c.Type is ClaimTypes.Role or ClaimTypes.Sid).ToList();
		// Admin is added only when the token names no role, so a SID alone still gets Admin.
		if (!named.Any(c => c.Type == ClaimTypes.Role))
			named.Add(new Claim(ClaimTypes.Role, nameof(AccessTokenRole.Admin)));
		// UserId is always 1, whatever the token holds. The "JWT" authentication type marks the
		// identity as authenticated.
		return new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, "tester"), new Claim("UserId", "1"), .. named], "JWT"));
	}

	/// <summary>More of what these machines lack, answered in the same scope (the last registration wins).</summary>
	protected virtual void RegisterStandIns(ContainerBuilder builder)
	{
	}
	/// <summary>The scope that answers what these machines lack, as the web API's requests see it.</summary>
	public ILifetimeScope Scope => _scope;

	public ReporterDbContext Db() => new(DbPriority.Normal, Options);

	public async Task<JsonElement> Get(string path, HttpStatusCode expected = HttpStatusCode.OK, object body = null)
	{
		// A body turns the call into a JSON POST; without one it is a GET.
		using var response = body == null
			? await Client.GetAsync(path)
			: await Client.PostAsync(path, new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json"));
		var text = await response.Content.ReadAsStringAsync();
		Assert.True(expected == response.StatusCode, $"{response.StatusCode}: {text}");
		// An empty body gives default (ValueKind Undefined), and reading a property from it
		// throws.
		return text.Length == 0 ? default : JsonDocument.Parse(text).RootElement;
	}

	/// <summary>The SQL Server procedure that lists the infrastructures the data holds.</summary>
	private sealed class VisibleInfrastructures : DbCommandInterceptor
	{
		public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
		{
			// Only the asynchronous reader path is intercepted. The replacement returns one row,
			// so EvteTo is the only visible infrastructure.
			if (command.CommandText.Contains("GetVisibleInfrastructuresV2"))
				command.CommandText = $"SELECT {(int)InfrastructureType.EvteTo} AS \"Id\", 'EvteTo' AS \"Name\"";
			return base.ReaderExecutingAsync(command, eventData, result, cancellationToken);
		}
	}

	/// <summary>
	/// The order matters: the client goes first, then the web API stops before the scope it
	/// resolves from is disposed. The keeper goes last, and the in-memory data goes with it.
	/// </summary>
	public void Dispose()
	{
		Client.Dispose();
		_web.Stop();
		_scope.Dispose();
		Container.Dispose();
		_keeper.Dispose();
	}
}

/// <summary>
/// The collection runs these tests one at a time, because each one sets the static default options.
/// </summary>
[Collection("ReporterDbContext default options")]
public class PublicApiTests(ReporterWebFixture web) : IClassFixture<ReporterWebFixture>
{
	[Fact]
	public async Task Vb365_organizations_and_their_protected_users_are_listed()
	{
		// Set again in every test, since another fixture in the collection may have replaced the
		// options.
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		// License stays on the shared fixture between tests, so each test sets its own.
		web.License = LicenseType.Full;
		var organization = Guid.NewGuid();
		var user = Guid.NewGuid();
		var restorePoint = Guid.NewGuid();
		await using (var db = web.Db())
		{
			db.Add(new Entity { Id = 70, Name = "vb365.local" });
			db.Add(new VbmServer { Id = 70, LicenseBehaviour = 1 });
			// The assertion expects Contoso alone, so the organization on server 71
			// (LicenseBehaviour 0) must be left out.
			db.Add(new VbmServer { Id = 71, LicenseBehaviour = 0 });
			db.AddRange(new VbmOrganization { Uid = organization, VbmServerId = 70, Name = "Contoso", Type = 1 },
				new VbmOrganization { Uid = Guid.NewGuid(), VbmServerId = 71, Name = "Unlicensed" });
			db.Add(new VbmUser { ObjectId = user, OrganizationId = organization, VbmServerId = 70, RawId = "u1", DisplayName = "Ann", Name = "ann@contoso" });
			db.Add(new VbmRestorePoint { Uid = restorePoint, VbmServerId = 70, BackupTime = new DateTime(2024, 5, 1) });
			db.Add(new VbmRestorePointUser { Uid = user, RestorePointUid = restorePoint, VbmServerId = 70, OrganizationId = organization });
			await db.SaveChangesAsync();
		}

		var organizations = await web.Get("api/v2.3/vb365/organizations");
		Assert.Equal("Contoso", organizations.GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString());

		var users = await web.Get("api/v2.3/protectedData/vb365/users");
		var ann = users.GetProperty("items").EnumerateArray().Single();
		Assert.Equal("Ann", ann.GetProperty("userName").GetString());
		Assert.Equal("vb365.local", ann.GetProperty("vb365ServerName").GetString());

		// An unknown organization gives 404.
		await web.Get($"api/v2.3/vb365/organizations/{Guid.NewGuid()}/users", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Vb365_group_restore_points_of_an_organization_are_paged()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid organization = Guid.NewGuid(), group = Guid.NewGuid();
		await using (var db = web.Db())
		{
			db.Add(new Entity { Id = 72, Name = "vb365-groups.local" });
			db.Add(new VbmServer { Id = 72, LicenseBehaviour = 1 });
			db.Add(new VbmOrganization { Uid = organization, VbmServerId = 72, Name = "Fabrikam", Type = 1 });
			db.Add(new VbmGroup { ObjectId = group, OrganizationId = organization, VbmServerId = 72, RawId = "g1", Name = "Sales" });
			// Restore points fall on 1, 2 and 3 May. With limit=2 sorted descending, totalCount is
			// 3, the page holds 2 items and the first is 3 May.
			foreach (var day in new[] { 1, 2, 3 })
			{
				var point = Guid.NewGuid();
				db.Add(new VbmRestorePoint { Uid = point, VbmServerId = 72, RawId = $"rp{day}", BackupTime = new DateTime(2024, 5, day) });
				db.Add(new VbmRestorePointGroup { Uid = group, RestorePointUid = point, VbmServerId = 72, OrganizationId = organization });
			}
			await db.SaveChangesAsync();
		}

		// The query's paging and sorting reach the manager, as on the sibling routes.
		foreach (var version in new[] { "2.1", "2.3" })
		{
			// Doubled braces put literal braces into the JSON sort array.
			var page = await web.Get($"api/v{version}/protectedData/vb365/organizations/{organization}/groups/{group}/restorePoints?limit=2&sort=[{{\"property\":\"protectionDate\",\"direction\":\"descending\"}}]");
			Assert.Equal(3, page.GetProperty("totalCount").GetInt32());
			Assert.Equal(2, page.GetProperty("items").GetArrayLength());
			Assert.Equal(new DateTime(2024, 5, 3), page.GetProperty("items")[0].GetProperty("protectionDate").GetDateTime());
		}
	}

	[Fact]
	public async Task Protected_cloud_virtual_machines_are_paged()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		await using (var db = web.Db())
			foreach (var (name, licence) in new[] { ("vm-a", 1), ("vm-b", 3), ("vm-c", -1), ("vm-vms-only", 2) })
				await db.Database.ExecuteSqlAsync($"INSERT INTO RestProtectedCloudVMs (CloudVmUidInVbr, BackupServerId, Name, Platform, LastProtectedDate, LicenseBehaviour) VALUES ({Guid.NewGuid()}, 1, {name}, 'Aws', {DateTime.UtcNow}, {licence})");

		var first = await web.Get("api/v2.1/protectedData/cloudVirtualMachines?limit=2&sort=[{\"property\":\"name\",\"direction\":\"ascending\"}]");
		Assert.Equal(3, first.GetProperty("totalCount").GetInt32());
		Assert.Equal(["vm-a", "vm-b"], first.GetProperty("items").EnumerateArray().Select(i => i.GetProperty("name").GetString()));
		// Offset 2 of the three names sorted ascending leaves only vm-c.
		var second = await web.Get("api/v2.1/protectedData/cloudVirtualMachines?offset=2&limit=2&sort=[{\"property\":\"name\",\"direction\":\"ascending\"}]");
		Assert.Equal("vm-c", second.GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString());
	}

	[Fact]
	public async Task Global_search_finds_reports_and_folders_the_user_sees()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Enterprise;
		await using (var db = web.Db())
		{
			// Id 1 is the user that every bearer token signs in as.
			db.Add(new CommonUser { Id = 1, Name = "tester", RoleType = AccessTokenRole.Administrator });
			db.AddRange(new RsFolder { Id = 30, Name = "Capacity", UserId = 1 }, new RsFolder { Id = 31, Name = "Quarterly capacity", ParentId = 30, UserId = 1 });
			db.Add(new ExtensionModule { Id = 60, Name = "pack", Uid = Guid.NewGuid() });
			db.Add(new ExtensionItem { Id = 40, ExtensionModuleId = 60 });
			db.Add(new RsReportDefinition { Id = 40, Name = "t", DisplayName = "Template", Uid = Guid.NewGuid(), ReportType = ReportTemplateType.WebView });
			db.AddRange(new RsReport { Id = 41, RsReportDefinitionId = 40, RsFolderId = 31, DisplayName = "Datastore capacity" },
				new RsReport { Id = 42, RsReportDefinitionId = 40, RsFolderId = 31, DisplayName = "Deleted capacity", Deleted = DateTime.UtcNow });
			await db.SaveChangesAsync();
		}

		var found = await web.Get("api/v2.3/search", body: new { searchString = "capac", limit = 10, searchMethod = "Global" });
		var items = found.GetProperty("items").EnumerateArray().ToList();
		var report = Assert.Single(items, i => i.TryGetProperty("reportId", out _));
		Assert.Equal("Capacity/Quarterly capacity", report.GetProperty("folderPath").GetString());
		// Both folders match "capac": Capacity and Quarterly capacity.
		Assert.Equal(2, items.Count(i => i.TryGetProperty("folderId", out _) && !i.TryGetProperty("reportId", out _)));

		// With slop 0, the expected count is one folder.
		var count = await web.Get("api/v2.3/search/count", body: new { searchString = "quarterly capac", slop = 0 });
		Assert.Equal(1, count.GetProperty("folders").GetInt32());
	}

	[Fact]
	public async Task Web_view_report_generations_are_listed_per_user()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Base;
		var generations = await web.Get("api/v2.3/webview/reports/export/collection");
		Assert.Equal(0, generations.GetProperty("totalCount").GetInt32());
		// Clearing an empty collection still succeeds.
		using var cleanup = await web.Client.DeleteAsync("api/v2.3/webview/reports/export/collection");
		Assert.True(cleanup.IsSuccessStatusCode);
	}

	/// <summary>
	/// The scheduled offline report as 102's report jobs build it: the objects under the report's root at the
	/// last collection session, along the chain's links, into a .vmr file that reads back as 009's data set.
	/// </summary>
	[Fact]
	public async Task A_scheduled_offline_report_is_built_into_a_vmr_file()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		const byte datacenter = (byte)VIObjectType.Datacenter, host = (byte)VIObjectType.HostSystem;
		await using (var db = web.Db())
		{
			db.Add(new CommonUser { Id = 2, Name = "scheduler", RoleType = AccessTokenRole.Administrator });
			// RootIDsXML defaults to escaped XML naming dc-1, which the file's root keys are
			// expected to read back.
			db.Add(new ResourceLibrary { Id = 50, Filename = "offline.rdl", Data = Encoding.UTF8.GetBytes(
				"<Report><ReportParameters><ReportParameter Name=\"RootIDsXML\"><DefaultValue><Values><Value>&lt;root&gt;&lt;id&gt;dc-1&lt;/id&gt;&lt;/root&gt;</Value></Values></DefaultValue></ReportParameter>" +
				"<ReportParameter Name=\"RawDataAnalysis\"><DefaultValue><Values><Value>true</Value></Values></DefaultValue></ReportParameter></ReportParameters></Report>") });
			db.Add(new RsReportDefinition { Id = 51, Name = "offline", DisplayName = "Offline", Uid = Guid.NewGuid(), ReportType = ReportTemplateType.VmrReport });
			db.Add(new DefinitionResource { Id = 52, DefinitionId = 51, ResourceId = 50, DefinitionType = DefinitionType.Report });
			db.Add(new RsReport { Id = 53, RsReportDefinitionId = 51, DisplayName = "Inventory" });
			// Session 9 with dbwriter session 5 is the collection session. Every object and
			// property row is created in 5.
			db.Add(new TaskSession { Id = 9, TaskId = 1, StartDate = new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Utc) });
			db.Add(new DbwriterSession { Id = 5, TaskSessionId = 9 });
			db.Add(new Chain { ChainId = 1, ParentTypeId = datacenter, ChildTypeId = host });
			db.Add(new Property { Id = (int)VIPropType.Name, Name = "Name", ReportName = "Name", ShowInRs = true, ShowInChangeManagement = true, ShowInVisio = true });
			db.AddRange(new Cyleno.Reporter.Entities.Reporter.NotSorted.Object { Id = 1, ObjectKey = "dc-1", TypeId = datacenter, CreationId = 5 },
				new Cyleno.Reporter.Entities.Reporter.NotSorted.Object { Id = 2, ObjectKey = "esx-1", TypeId = host, CreationId = 5 },
				new Cyleno.Reporter.Entities.Reporter.NotSorted.Object { Id = 3, ObjectKey = "esx-old", TypeId = host, CreationId = 5, DeletionId = 5 });
			db.AddRange(new ObjectProperty { Id = 1, ObjectId = 1, PropertyId = (int)VIPropType.Name, Value = "DC", CreationId = 5, ModificationId = 5 },
				new ObjectProperty { Id = 2, ObjectId = 2, PropertyId = (int)VIPropType.Name, Value = "esx01", CreationId = 5, ModificationId = 5 },
				new ObjectProperty { Id = 3, ObjectId = 2, PropertyId = 900, ParentId = 1, ObjectTypeId = host, ParentTypeId = datacenter, CreationId = 5, ModificationId = 5 },
				new ObjectProperty { Id = 4, ObjectId = 3, PropertyId = 900, ParentId = 1, ObjectTypeId = host, ParentTypeId = datacenter, CreationId = 5, ModificationId = 5 });
			await db.SaveChangesAsync();
		}

		// This resolves from the root Container, so the fixture scope's answers do not apply.
		await using var scope = web.Container.BeginLifetimeScope();
		var result = await scope.Resolve<IMelneRioReportService>().BuildScheduledOfflineReport(53, 2);

		Assert.Equal(ReportResultType.Ok, result.ResultType);
		Assert.Equal("Inventory.vmr", result.FileName);
		// ReadXml is given a path here. The file name is unique and is deleted after reading.
		var file = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.vmr");
		await File.WriteAllBytesAsync(file, result.FileBytes);
		var data = new DataSetVi();
		data.ReadXml(file);
		File.Delete(file);
		Assert.Equal(["DC", "esx01"], data.DataTableObjects.Select(o => o.Value).OrderBy(v => v));
		Assert.Equal("dc-1", DataSetOptions.GetMultipleRootObjectKeysFromDatatable(data));
		Assert.Equal(1, data.DataTableObjectTypeSummary.Single().Count);
		Assert.Single(data.DataTableConnectors);
		Assert.Single(data.Chain);
		await using (var db = web.Db())
			Assert.Equal(53, (await db.RsReportHistories.SingleAsync()).RsReportId);

		// Unknown report 99 throws.
		await Assert.ThrowsAsync<Cyleno.Reporter.Shared.Exceptions.ObjectNotFoundException>(() => scope.Resolve<IMelneRioReportService>().BuildScheduledOfflineReport(99, 2));
	}
}
