using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.GrpcService;
using Cyleno.Reporter.Service;
using Cyleno.Reporter.Service.Services;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Grpc.Core;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using MelneRio.TokenProvider.Db;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using ReporterWeb.Tests;
using SelvoVio;
using SsrsStandIn;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The report web site (104) as its host runs it: built for net48, served by Mono's ASP.NET behind nginx over
/// HTTPS (stubs/IisStandIn/serve.sh), against the reporter's gRPC service (088) on 096's container with its
/// database in in-memory SQLite, and an SSRS stand-in (stubs/SsrsStandIn) that the reporter's settings name.
/// The container's child scope answers what these machines lack: the token provider's SQL Server store (a
/// link's secret and the tokens it gives), the licence check, behind which the tests begin, and the report view
/// data of the test's report (the RDL below).
/// </summary>
public sealed class WebSiteFixture : IDisposable
{
	/// <summary>
	/// The only refresh token the token store knows at first; OpenReport appends it to every link
	/// it opens.
	/// </summary>
	public const string Secret = "link-secret";
	public const string Rdl = """
		<Report xmlns="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition">
		  <DataSources><DataSource Name="dsoCylenoReporter"><DataSourceReference>dsoCylenoReporter</DataSourceReference></DataSource></DataSources>
		  <DataSets><DataSet Name="Hosts"><Query><DataSourceName>dsoCylenoReporter</DataSourceName><CommandText>reporter.GetHosts</CommandText></Query></DataSet></DataSets>
		  <ReportParameters><ReportParameter Name="Period"><DefaultValue><Values><Value>Last 7 days</Value></Values></DefaultValue></ReportParameter></ReportParameters>
		</Report>
		""";

	private readonly SqliteConnection _keeper;
	private readonly ILifetimeScope _scope;
	private readonly ReporterGrpcService _grpc;
	private readonly Process _host;
	/// <summary>
	/// Temporary directory for the certificate and key files the site's configuration points to;
	/// deleted on dispose.
	/// </summary>
	private readonly string _work = Directory.CreateTempSubdirectory("website").FullName;
	/// <summary>
	/// Written inside the built site's directory, so it is deleted on dispose as well.
	/// </summary>
	private readonly string _localConfig;
	public readonly ReportServerStandIn Ssrs;
	public readonly IContainer Container;
	public readonly X509Certificate2 ClientCertificate;
	public readonly Uri Site;

	public WebSiteFixture()
	{
		// A unique name per fixture; the keeper connection keeps this shared in-memory database
		// alive until dispose.
		var cs = $"Data Source=s{Guid.NewGuid():N};Mode=Memory;Cache=Shared;Foreign Keys=False";
		_keeper = new SqliteConnection(cs);
		_keeper.Open();
		var options = new DbContextOptionsBuilder<ReporterDbContext>().UseSqlite(cs).Options;
		// Runs every CREATE TABLE statement of the model's create script, taking the table name as
		// the statement's third word.
		using (var db = new ReporterDbContext(DbPriority.Normal, options))
			foreach (var ddl in db.Database.GenerateCreateScript().Split(";").Where(s => s.Trim().StartsWith("CREATE TABLE")))
			{
				// SQLite has no schemas: of two tables of one name the one read here is made (common.User,
				// reporter.ServerSettings, the common settings).
				var name = ddl.Trim().Split(' ')[2];
				if (name is "\"User\"" && !ddl.Contains("\"Deleted\"") || name is "\"ServerSettings\"" && !ddl.Contains("\"SSRSUri\"")
				    || name is "\"Setting\"" && !ddl.Contains("\"key\""))
					continue;
				// For a name that appears twice and is not filtered out above, the later statement
				// wins because the earlier table is dropped first.
				db.Database.ExecuteSqlRaw($"DROP TABLE IF EXISTS {name}");
				// The (max) sizes are removed, and required text columns take an empty string when
				// a null is written: SQLite's ON CONFLICT REPLACE substitutes the column default
				// for a NOT NULL violation.
				db.Database.ExecuteSqlRaw(ddl.Replace("(max)", "").Replace("TEXT NOT NULL", "TEXT NOT NULL ON CONFLICT REPLACE DEFAULT ''"));
			}
		ReporterDbContext.OverrideDefaultOptions(options);
		// The reporter's SQL Server, which it gives the report server as the reports' data source.
		Cyleno.Reporter.Settings.ServiceSettings.OverridedSqlConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=CylenoOne;User ID=reporter;Password=none;Connect Timeout=1;TrustServerCertificate=True";

		Ssrs = new ReportServerStandIn(@"CORP\ssrs", "ssrs-password", """{ "Hosts": [ { "Name": "esx-01", "Cpu": "42" }, { "Name": "esx-02", "Cpu": "7" } ] }""");
		var ssrsUrl = Ssrs.StartAsync().GetAwaiter().GetResult() + "ReportServer";
		using (var db = new ReporterDbContext())
		{
			// User 1 is the id that the token store's tokens carry and the owner of report 5;
			// module 1's name is the report pack the view data names.
			db.CommonUsers.Add(new CommonUser { Id = 1, Name = "admin", DisplayName = "CORP\\admin", Sid = "S-1-5-21-1-2-3-500", RoleType = AccessTokenRole.Administrator });
			db.Add(new ExtensionModule { Id = 1, Name = "Infrastructure", Uid = Guid.NewGuid() });
			db.Add(new ExtensionItem { Id = 1, ExtensionModuleId = 1 });
			db.Add(new RsReportDefinition { Id = 1, Name = "Hosts", DisplayName = "Hosts", Uid = Guid.NewGuid() });
			db.Add(new RsReport { Id = 5, RsReportDefinitionId = 1, DisplayName = "Hosts overview", UserId = 1 });
			db.Add(new ServerSetting { Id = 1, Ssrsenabled = true, Ssrsuri = ssrsUrl, SsrsidentityUserName = @"CORP\ssrs", SsrsidentityPassword = "ssrs-password", Ssrstimeout = 30 });
			db.SaveChanges();
		}

		// The gRPC port is set before the container is built and the service started; the same
		// value goes into the site's configuration.
		SetReporterSetting(nameof(ReporterSettings.GrpcPort), FreePort());
		Container = IocConfig.BuildContainer();
		var tokens = new TokenStore();
		_scope = Container.BeginLifetimeScope(b =>
		{
			var tokenProvider = StandIn<IAccessTokenProvider>.Create(tokens.Answer).Service;
			b.RegisterInstance(tokenProvider);
			b.RegisterInstance<IWebApiAccessManager>(new Cyleno.Reporter.Service.Managers.WebApiAccessManager(tokenProvider));
			// Only the report restrictions query is answered, with no restriction.
			b.RegisterInstance(StandIn<ILicenseInformationService>.Create((m, _) => m.Name == nameof(ILicenseInformationService.GetReportRestrictionsInfoAsync)
				? Task.FromResult(new RestrictionsInfo { RestrictionType = RestrictionType.None })
				: null).Service);
			// View data exists for report 5 alone; any other id gets null, the case the
			// unknown-report test exercises.
			b.RegisterInstance(StandIn<IReportViewDataManager>.Create((m, a) => m.Name == nameof(IReportViewDataManager.ViewReport) && (int)a[0] == 5
				? Task.FromResult(new ReportViewData { ReportName = "Hosts overview", ReportPackName = "Infrastructure", ReportContent = Rdl, DataTables = new Dictionary<string, byte[]>(), SubReports = new Dictionary<string, ReportViewData>() })
				: null).Service);
		});
		var certificates = new CertProviderService();
		_grpc = new ReporterGrpcService(_scope, certificates);
		_grpc.Start();

		// The site's client certificate, registered as the setup does, over the reporter's own certificate.
		using var own = certificates.GetOrCreateCommunicationCert();
		var serverPem = certificates.GetCertPem(own);
		ClientCertificate = SelfSigned("reporter-web-site", out var clientPem, out var clientKey);
		var setup = new Channel("localhost", ReporterSettings.GrpcPort, new SslCredentials(serverPem, new KeyCertificatePair(serverPem, certificates.GetCertKey(own))));
		new GrpcProto.GrpcSetupProto.GrpcSetupProtoClient(setup).SetWebGrpcClientAuthCert(new GrpcProto.WebGrpcClientAuthCertRequest { CertPem = clientPem });
		setup.ShutdownAsync().Wait();

		// The built site is found through assembly metadata naming the repository root and the
		// build configuration.
		var site = Path.Combine(Metadata("RepositoryRoot"), "104_CylenoReporterWebSite", "bin", Metadata("Configuration"), "site");
		File.WriteAllText(Path.Combine(_work, "grpc.pem"), serverPem);
		File.WriteAllText(Path.Combine(_work, "client.pem"), clientPem);
		File.WriteAllText(Path.Combine(_work, "client.key"), clientKey);
		_localConfig = Path.Combine(site, "ReporterWebSite.local.config");
		// The site reads its gRPC address and certificate files from here. The last entry maps the
		// client certificate's thumbprint to the current user's name, the account the certificate
		// sign-in test ends up with.
		File.WriteAllText(_localConfig, $"""
			<appSettings>
			  <add key="ReporterGrpcHost" value="localhost" />
			  <add key="ReporterGrpcPort" value="{ReporterSettings.GrpcPort}" />
			  <add key="ReporterGrpcCertificate" value="{_work}/grpc.pem" />
			  <add key="WebGrpcClientCertificate" value="{_work}/client.pem" />
			  <add key="WebGrpcClientKey" value="{_work}/client.key" />
			  <add key="ClientCertificateMapping:{ClientCertificate.Thumbprint}" value="{Environment.UserName}" />
			</appSettings>
			""");
		// Certificate for the site's HTTPS endpoint; clients from Client accept any server
		// certificate, so it needs no trust.
		SelfSigned("localhost", out var sitePem, out var siteKey);
		File.WriteAllText(Path.Combine(_work, "site.pem"), sitePem);
		File.WriteAllText(Path.Combine(_work, "site.key"), siteKey);
		var port = FreePort();
		_host = Process.Start(new ProcessStartInfo("bash", [Path.Combine(Metadata("RepositoryRoot"), "stubs", "IisStandIn", "serve.sh"), site, port.ToString(), _work + "/site.pem", _work + "/site.key"])
			{ RedirectStandardOutput = true, RedirectStandardError = true })!;
		// The empty handlers plus BeginOutputReadLine and BeginErrorReadLine keep both redirected
		// pipes drained while the host runs.
		_host.OutputDataReceived += (_, _) => { };
		_host.ErrorDataReceived += (_, _) => { };
		_host.BeginOutputReadLine();
		_host.BeginErrorReadLine();
		Site = new Uri($"https://127.0.0.1:{port}/");
		// nginx answers 502 until Mono's FastCGI server has opened its socket.
		using var probe = Client();
		// Polls every half second for up to 90 seconds. Request errors are ignored until the
		// deadline, after which the next one escapes the constructor. A 502 past the deadline ends
		// the wait without error.
		for (var until = DateTime.Now.AddSeconds(90); ; Thread.Sleep(500))
			try
			{
				if (probe.GetAsync("Views/Controls/ErrorViewControl.ascx").Result.StatusCode != HttpStatusCode.BadGateway || DateTime.Now > until)
					break;
			}
			catch (Exception) when (DateTime.Now < until)
			{
			}
	}

	public HttpClient Client(X509Certificate2 certificate = null)
	{
		// Redirects are not followed, so tests see a link's 302. Each client has its own cookie
		// container, so cookies set by one step of OpenReport go out with the next.
		var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer(), ServerCertificateCustomValidationCallback = (_, _, _, _) => true };
		if (certificate != null)
			handler.ClientCertificates.Add(certificate);
		return new HttpClient(handler) { BaseAddress = Site, Timeout = TimeSpan.FromSeconds(90) };
	}

	/// <summary>
	/// Opens a report link as a browser does: the secret is exchanged and the address reloaded without it;
	/// the page's timer then posts back (its script's part) and the report is loaded.
	/// </summary>
	public async Task<string> OpenReport(HttpClient client, string query)
	{
		using var link = await client.GetAsync($"Views/ReportView.aspx?{query}&secret={Secret}");
		// On failure the message shows the response body with its tags and runs of whitespace
		// collapsed to spaces.
		Assert.True(HttpStatusCode.Found == link.StatusCode, Regex.Replace(await link.Content.ReadAsStringAsync(), "<[^>]*>|\\s+", " "));
		var page = await client.GetStringAsync(link.Headers.Location);
		Assert.Contains("Loading...", page);
		// Collects every hidden input, decoded, so the post carries the page's state back; the
		// pattern expects name, id and value in that order.
		var fields = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
			.ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
		// With the timer named as event target, ASP.NET handles the post as that timer's tick.
		fields["__EVENTTARGET"] = "Timer1";
		fields["__EVENTARGUMENT"] = "";
		using var tick = await client.PostAsync(link.Headers.Location, new FormUrlEncodedContent(fields));
		return await tick.Content.ReadAsStringAsync();
	}

	/// <summary>
	/// Single throws unless exactly one attribute has the key.
	/// </summary>
	private static string Metadata(string key) => typeof(WebSiteFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value!;

	/// <summary>
	/// Port 0 lets the system choose a free loopback port, which is released when the listener is
	/// disposed.
	/// </summary>
	private static int FreePort()
	{
		using var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		return ((IPEndPoint)probe.LocalEndpoint).Port;
	}

	/// <summary>
	/// Calls the static non-public generic Set on the settings assembly's NativeMethods type,
	/// passing the value of its static Legacy field, the value and the setting name.
	/// </summary>
	private static void SetReporterSetting<T>(string name, T value)
	{
		var settings = typeof(ReporterSettings).Assembly.GetType("NativeMethods")!;
		settings.GetMethod("Set", BindingFlags.Static | BindingFlags.NonPublic)!.MakeGenericMethod(typeof(T))
			.Invoke(null, [settings.GetField("Legacy", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null), value, name]);
	}

	/// <summary>
	/// RSA 2048 with SHA-256, valid from a day ago to a day ahead. The certificate is re-created
	/// from the exported PEM and key so the returned one carries its private key; the PEM strings
	/// go to files.
	/// </summary>
	private static X509Certificate2 SelfSigned(string host, out string pem, out string key)
	{
		using var rsa = RSA.Create(2048);
		var request = new CertificateRequest($"CN={host}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		using var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
		(pem, key) = (cert.ExportCertificatePem(), rsa.ExportPkcs8PrivateKeyPem());
		return X509Certificate2.CreateFromPem(pem, key);
	}

	/// <summary>
	/// The token provider's store (SQL Server): a link's secret and each refresh token it hands out give the
	/// administrator (user 1) a new token pair; its access tokens validate as that user.
	/// </summary>
	private sealed class TokenStore
	{
		/// <summary>
		/// Starts with the link secret. Each refresh adds its new refresh token and none is ever
		/// removed, so earlier tokens stay usable.
		/// </summary>
		private readonly HashSet<string> _refresh = [Secret];
		private readonly HashSet<string> _access = [];

		public object Answer(MethodInfo method, object[] args)
		{
			// The lock serializes calls that read and grow both sets.
			lock (this)
				switch (method.Name)
				{
					case nameof(IAccessTokenProvider.TryRefreshToken) when _refresh.Contains((string)args[0]):
						var pair = new JwtTokenPair
						{
							JwtAccessToken = Guid.NewGuid().ToString("N"), JwtRefreshToken = Guid.NewGuid().ToString("N"),
							TokenInfo = new DbAccessToken { Login = @"CORP\admin", Sid = "S-1-5-21-1-2-3-500", Role = AccessTokenRole.Administrator, ReporterUserId = 1 }
						};
						_access.Add(pair.JwtAccessToken);
						_refresh.Add(pair.JwtRefreshToken);
						return Task.FromResult(pair);
					// An unknown refresh token, such as a wrong link secret, fails with the Link
					// has expired message that the expired-link test looks for.
					case nameof(IAccessTokenProvider.TryRefreshToken):
						return Task.FromException<JwtTokenPair>(new MelneRio.TokenProvider.BadRefreshTokenException("Link has expired"));
					case nameof(IAccessTokenProvider.ValidateAccessToken) when _access.Contains((string)args[0]):
						return Task.FromResult(new JwtSecurityToken(claims: [new Claim(ClaimTypes.Name, @"CORP\admin"), new Claim("UserId", "1")]));
					// Unknown access tokens fail as unauthorized; any other method gets null.
					case nameof(IAccessTokenProvider.ValidateAccessToken):
						return Task.FromException<JwtSecurityToken>(new UnauthorizedException("Access token is not valid", null));
					default:
						return null;
				}
		}
	}

	public void Dispose()
	{
		Process.Start("kill", ["-TERM", _host.Id.ToString()])!.WaitForExit();
		_host.WaitForExit(10000);
		_grpc.Stop();
		_grpc.Dispose();
		_scope.Dispose();
		Container.Dispose();
		Ssrs.DisposeAsync().AsTask().Wait();
		Cyleno.Reporter.Settings.ServiceSettings.OverridedSqlConnectionString = null;
		_keeper.Dispose();
		Directory.Delete(_work, true);
		File.Delete(_localConfig);
	}
}

/// <summary>
/// Shares a collection with the scheduler tests because both replace ReporterDbContext's static
/// default options, and tests of one collection do not run in parallel. xUnit creates the fixture
/// once for all tests of the class.
/// </summary>
[Collection("ReporterDbContext default options")]
public class WebSiteTests(WebSiteFixture site) : IClassFixture<WebSiteFixture>
{
	[Fact]
	public async Task Report_view_publishes_the_report_to_the_report_server_and_shows_it_with_its_parameters()
	{
		using var client = site.Client();
		var page = await site.OpenReport(client, "reportId=5");

		Assert.Contains("<td>Period</td><td>Last 7 days</td>", page);
		Assert.Contains("<td>esx-01</td><td>42</td>", page);
		Assert.Matches(@"<title>\s*Hosts overview\s*</title>", page);
		var report = Assert.Single(site.Ssrs.Items("Report"));
		Assert.Matches("^/Cyleno ONE Reporter/[^/]+/Reports/Hosts_overview_CORP_admin$", report);
		Assert.Single(site.Ssrs.Items("DataSource"), p => p.EndsWith("/Data Sources/dsoCylenoReporter"));
	}

	[Fact]
	public async Task A_report_id_the_reporter_does_not_know_shows_the_error_view()
	{
		using var client = site.Client();
		var page = await site.OpenReport(client, "reportId=999");

		Assert.Contains("class=\"error-view\"", page);
		Assert.Contains("Report link has expired.", page);
		Assert.DoesNotContain("<table class=\"data\"", page);
	}

	[Fact]
	public async Task Expired_link_secret_is_refused_before_the_page_loads()
	{
		using var client = site.Client();
		// An unknown secret makes the token store's refresh fail, and the site answers 500 with
		// its message in place of a redirect.
		using var link = await client.GetAsync("Views/ReportView.aspx?reportId=5&secret=expired");

		Assert.Equal(HttpStatusCode.InternalServerError, link.StatusCode);
		Assert.Contains("Link has expired", await link.Content.ReadAsStringAsync());
	}

	[Fact]
	public async Task Certificate_sign_in_maps_the_client_certificate_and_asks_the_reporter_to_log_the_account_in()
	{
		// The client certificate registered over gRPC and mapped by thumbprint in the site's
		// configuration.
		using var mapped = site.Client(site.ClientCertificate);
		using var answer = await mapped.PostAsync("certauth", null);
		var problem = await answer.Content.ReadAsStringAsync();

		// The mapped account is this machine's; only a Windows administrator is authorized by the login.
		Assert.Equal(HttpStatusCode.Forbidden, answer.StatusCode);
		Assert.Contains("\"detail\":\"Login failed. Access denied.\"", problem);

		// Without a certificate the sign-in is refused as unauthenticated.
		using var anonymous = site.Client();
		using var refused = await anonymous.PostAsync("certauth", null);
		Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
		Assert.Contains("Authentication failed", await refused.Content.ReadAsStringAsync());
	}
}
