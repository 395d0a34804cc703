using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Autofac;
using Autofac.Core;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Service;
using Cyleno.Reporter.Service.Services;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared.Enums;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MelneRio.Proto.Monitor;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The reporter service as its start (096 ReporterServiceHost) runs it, on 087's model in in-memory SQLite (SQL
/// Server is a host these machines lack; the token provider's own store points at a closed port), with a stand-in
/// for the Monitor's controller service on 127.0.0.1 whose address and certificate are in the database, as the
/// Monitor publishes them. Clients reach the service's gRPC port as the reporter's own programs do: trusting the
/// certificate the service published in the database and presenting its communication certificate.
/// </summary>
public sealed class ReporterServiceFixture : IDisposable
{
	private readonly SqliteConnection _keeper;
	private readonly Server _monitor;
	public readonly DbContextOptions<ReporterDbContext> Options;
	public readonly ReporterServiceHost Host;
	public readonly Channel Channel;
	public readonly List<string> MonitorClientThumbprints = new();

	public ReporterServiceFixture()
	{
		// The common settings (two schemas have a "Setting" table) and the email settings, whose unset strings
		// are stored as '' as in EmailTests. The scheduler's tables are left out, so its start fails here: the
		// rollback of interrupted sessions that its start runs is not awaited by its stop and would reach the
		// next test's database.
		Options = ReporterSqlite.Open(out _keeper);
		using (var db = new ReporterDbContext(DbPriority.Normal, Options))
			foreach (var ddl in db.Database.GenerateCreateScript().Split(";"))
				if (new[] { "EMailSettings", "EMailSettingsServers", "TrustedSslCert" }.Any(t => ddl.Trim().StartsWith($"CREATE TABLE \"{t}\" ("))
				    || ddl.Trim().StartsWith("CREATE TABLE \"Setting\" (") && ddl.Contains("\"key\""))
					db.Database.ExecuteSqlRaw(ddl.Replace("TEXT NOT NULL", "TEXT NOT NULL ON CONFLICT REPLACE DEFAULT ''"));
		ReporterDbContext.OverrideDefaultOptions(Options);
		ServiceSettings.OverridedSqlConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=CylenoOne;User ID=reporter;Password=none;Connect Timeout=1;TrustServerCertificate=True";

		var (monitorPem, monitorKey) = SelfSigned("localhost");
		_monitor = new Server
		{
			Services = { MonitorControllerService.BindService(new MonitorStandIn(MonitorClientThumbprints)), MonitorHostService.BindService(new MonitorHostsStandIn()) },
			Ports = { new ServerPort("127.0.0.1", 0, new SslServerCredentials([new KeyCertificatePair(monitorPem, monitorKey)], null, SslClientCertificateRequestType.RequestAndRequireButDontVerify)) }
		};
		_monitor.Start();
		using (var db = new ReporterDbContext())
		{
			db.CommonSettings.AddRange(
				new CommonSetting { Key = "MonitorGrpcHostname", Value = "localhost" },
				new CommonSetting { Key = "MonitorGrpcPort", Value = _monitor.Ports.Single().BoundPort.ToString() },
				new CommonSetting { Key = "MonitorGrpcCertificate", Value = monitorPem });
			db.SaveChanges();
		}

		Host = ReporterServiceHost.Start();

		var cert = new CertProviderService();
		using var own = cert.GetOrCreateCommunicationCert();
		Channel = new Channel("127.0.0.1", SelvoVio.ReporterSettings.GrpcPort,
			new SslCredentials(Setting("ReporterGrpcCertificate"), new KeyCertificatePair(cert.GetCertPem(own), cert.GetCertKey(own))),
			[new ChannelOption(ChannelOptions.SslTargetNameOverride, "localhost")]);
	}

	public string Setting(string key)
	{
		using var db = new ReporterDbContext();
		return db.CommonSettings.Single(s => s.Key == key).Value;
	}

	internal static (string Pem, string Key) SelfSigned(string host)
	{
		using var rsa = RSA.Create(2048);
		var request = new CertificateRequest($"CN={host}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		var names = new SubjectAlternativeNameBuilder();
		names.AddDnsName(host);
		request.CertificateExtensions.Add(names.Build());
		using var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
		return (cert.ExportCertificatePem(), rsa.ExportPkcs8PrivateKeyPem());
	}

	/// <summary>The Monitor's controller service: a host is collected for the reporter when its id is even.</summary>
	private sealed class MonitorStandIn(List<string> clients) : MonitorControllerService.MonitorControllerServiceBase
	{
		public override Task<IsHostCollectedForReporterResponse> IsHostCollectedForReporter(HostId request, ServerCallContext context)
		{
			lock (clients)
				clients.Add(X509Certificate2.CreateFromPem(context.AuthContext.FindPropertiesByName("x509_pem_cert").Single().Value).Thumbprint);
			return Task.FromResult(new IsHostCollectedForReporterResponse { Status = request.Id % 2 == 0 ? 1 : 0 });
		}
	}

	/// <summary>The Monitor's host service: it monitors vbr01.lab.test as a Vb365 server.</summary>
	private sealed class MonitorHostsStandIn : MonitorHostService.MonitorHostServiceBase
	{
		public override Task<HostInfo> GetAllHosts(Empty request, ServerCallContext context) => Task.FromResult(new HostInfo
		{
			HostInfoList = { new HostInfoItem { Id = new HostId { Id = 12 }, Name = "vbr01.lab.test", Type = (int)Cyleno.Reporter.Shared.Infos.Hosts.HostType.VB365 } }
		});
	}

	public void Dispose()
	{
		Channel.ShutdownAsync().Wait();
		Host.Dispose();
		_monitor.KillAsync().Wait();
		ServiceSettings.OverridedSqlConnectionString = null;
		_keeper.Dispose();
	}
}

[Collection("ReporterDbContext default options")]
public class ReporterServiceTests(ReporterServiceFixture service) : IClassFixture<ReporterServiceFixture>
{
	[Fact]
	public async Task Start_builds_the_container_and_serves_grpc_on_127_0_0_1_with_its_address_in_the_database()
	{
		ReporterDbContext.OverrideDefaultOptions(service.Options);

		// Every service the container registers can be made.
		var failures = service.Host.Container.ComponentRegistry.Registrations
			.SelectMany(r => r.Services.OfType<TypedService>())
			.Select(s => { try { service.Host.Container.Resolve(s.ServiceType); return null; } catch (Exception e) { return $"{s.ServiceType.Name}: {e.GetBaseException().Message}"; } })
			.Where(f => f != null).ToList();
		Assert.Empty(failures);

		Assert.True(service.Host.IsStarted("gRPC service"));
		Assert.Equal(SelvoVio.ReporterSettings.GrpcPort.ToString(), service.Setting("ReporterGrpcPort"));
		await new GrpcProto.GrpcSetupProto.GrpcSetupProtoClient(service.Channel).TestConnectionAsync(new Empty());
	}
}
