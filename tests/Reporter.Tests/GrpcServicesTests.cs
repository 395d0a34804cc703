using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Service.Services;
using Google.Protobuf.WellKnownTypes;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Interfaces;
using Grpc.Core;
using GrpcEmailServiceProto;
using GrpcProto;
using GrpcReporterProto;
using MelneRio.Enums;
using SelvoVio;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// Each of the five gRPC services of 088, as the started reporter service serves them, answering through 096's
/// managers. SQL Server (the token provider's store) and Windows logon are hosts these machines lack: those calls
/// reach them and fail there.
/// </summary>
[Collection("ReporterDbContext default options")]
public class GrpcServicesTests : IClassFixture<ReporterServiceFixture>
{
	private readonly ReporterServiceFixture _service;

	public GrpcServicesTests(ReporterServiceFixture service)
	{
		_service = service;
		// The database options are a static default shared by every class in this collection.
		// xUnit does not run a collection's classes in parallel, so setting them per instance is
		// race-free.
		ReporterDbContext.OverrideDefaultOptions(service.Options);
	}

	[Fact]
	public async Task Token_service_asks_windows_for_the_setup_login()
	{
		var client = new GrpcTokenProviderProto.GrpcTokenProviderProtoClient(_service.Channel);

		var e = await Assert.ThrowsAsync<RpcException>(async () =>
			await client.GetTokenForSetupAsync(new GrpcTokenForSetupRequest { Username = @"CORP\admin", Password = "secret" }));
		// The domain login goes to Windows, which is not available here, so the call ends in
		// FailedPrecondition.
		Assert.Equal(StatusCode.FailedPrecondition, e.StatusCode);
		Assert.Contains("Windows logon is not available", e.Status.Detail);
	}

	[Fact]
	public async Task Reporter_service_login_of_a_known_identity_asks_the_token_store_on_sql_server()
	{
		var client = new GrpcReporterServiceProto.GrpcReporterServiceProtoClient(_service.Channel);
		var identity = new GrpcLoginIdentity { FullUserName = @"CORP\admin", Sid = "S-1-5-21-1-2-3-500", Role = 1, IsAuthenticated = true, IsAuthorized = true };

		var e = await Assert.ThrowsAsync<RpcException>(async () => await client.WebApiLoginAsync(new GrpcLoginRequest { KnownIdentity = identity }));
		// This is the SQL client's connection-failure text. It shows the login got as far as the
		// token store.
		Assert.Contains("network-related or instance-specific error", e.Status.Detail);
	}

	[Fact]
	public async Task Setup_service_keeps_the_report_viewer_address()
	{
		await new GrpcSetupProto.GrpcSetupProtoClient(_service.Channel).WriteReportRendererUriAsync(new ReportRendererUriRequest { RendererUri = "https://viewer.example.test:1239/" });

		// The written address is read straight back from the static settings the service writes
		// to.
		Assert.Equal("https://viewer.example.test:1239/", SelvoVio.ReporterSettings.ReportViewerUri);
	}

	[Fact]
	public async Task Report_service_asks_the_monitor_whether_a_host_is_collected_as_the_reporter()
	{
		var client = new ReportServiceProto.ReportServiceProtoClient(_service.Channel);

		// 1 and 0 are the monitor's answers for these two hosts in the fixture's data.
		Assert.Equal(1, (await client.IsHostCollectedByMonitorAsync(new IsHostCollectedByMonitorRequest { HostId = 42 })).Status);
		Assert.Equal(0, (await client.IsHostCollectedByMonitorAsync(new IsHostCollectedByMonitorRequest { HostId = 7 })).Status);
		using var own = new CertProviderService().GetOrCreateCommunicationCert();
		// Every call the monitor received presented the reporter's own communication certificate.
		Assert.All(_service.MonitorClientThumbprints, t => Assert.Equal(own.Thumbprint, t));
	}

	[Fact]
	public async Task Report_data_stays_behind_the_licence_check_which_refuses_unverified_signatures()
	{
		var client = new ReportServiceProto.ReportServiceProtoClient(_service.Channel);

		using var call = client.GetReportViewData(new ReportViewDataRequest { Type = ViewDataType.Report, Identity = "1" });
		// A server-streaming call reports its status on the first read, so the refusal surfaces
		// from MoveNext, not from starting the call.
		var e = await Assert.ThrowsAsync<RpcException>(() => call.ResponseStream.MoveNext());
		Assert.Equal(StatusCode.PermissionDenied, e.StatusCode);
		Assert.Contains("signatures of the product files are not valid", e.Status.Detail);
	}

	[Fact]
	public async Task Email_service_creates_a_mail_server_and_lists_it_in_its_settings()
	{
		var client = new EmailServiceProto.EmailServiceProtoClient(_service.Channel);

		var server = await client.CreateServerAsync(new NewEmailServerData { SmtpSettings = new SmtpServerSettings { Host = "smtp.example.test", Port = 2525, From = "reporter@example.test" } });
		var settings = await client.GetSettingsAsync(new Empty());

		// Matching by the returned id keeps servers created by other tests from mattering.
		var listed = Assert.Single(settings.Servers, s => s.ServerId == server.ServerId);
		Assert.Equal(("smtp.example.test", 2525), (listed.SmtpSettings.Host, listed.SmtpSettings.Port));
	}

	[Fact]
	public async Task Reloaded_audit_settings_forward_the_activities_that_syslog_now_takes()
	{
		var client = new GrpcReporterServiceProto.GrpcReporterServiceProtoClient(_service.Channel);
		var audit = _service.Host.Container.Resolve<IAuditService>();
		var user = new AuditUser("auditor", "S-1-5-21-1", "127.0.0.1", AccessTokenRole.Administrator);
		// Port 0 lets the system pick a free port, which is then written into the syslog settings.
		using var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		// Audit settings are loaded while syslog is still off. The first admin action therefore
		// goes out under the old settings, and only the second reload makes audit forward to
		// syslog.
		await client.ReloadAuditSettingsAsync(new Empty());
		ReporterServicesTests.SetCommonSetting(nameof(CommonSettings.SyslogEnabled), true);
		ReporterServicesTests.SetCommonSetting(nameof(CommonSettings.SyslogServerAddress), "127.0.0.1");
		ReporterServicesTests.SetCommonSetting(nameof(CommonSettings.SyslogServerPort), ((IPEndPoint)listener.Client.LocalEndPoint!).Port);
		ReporterServicesTests.SetCommonSetting(nameof(CommonSettings.SyslogActivitiesAudit), true);
		try
		{
			await client.ReloadSyslogSettingsAsync(new Empty());
			audit.ReportAdminAction(new AuditSource("tests", "test"), user, "Before the reload", "DeleteReport");
			await client.ReloadAuditSettingsAsync(new Empty());
			audit.ReportAdminAction(new AuditSource("tests", "test"), user, "After the reload", "DeleteReport");

			var remote = new IPEndPoint(IPAddress.Any, 0);
			// Without a timeout, Receive would block forever if nothing is forwarded. With it,
			// Receive throws after 5 s.
			listener.Client.ReceiveTimeout = 5000;
			// The first datagram received must be the second action, so the action before the
			// reload was never sent.
			Assert.EndsWith("message=\"After the reload\"", Encoding.UTF8.GetString(listener.Receive(ref remote)));
		}
		finally
		{
			// The service is shared by the fixture, so syslog is switched back off and both
			// reloads run even when an assertion fails.
			ReporterServicesTests.SetCommonSetting(nameof(CommonSettings.SyslogEnabled), false);
			ReporterServicesTests.SetCommonSetting(nameof(CommonSettings.SyslogActivitiesAudit), false);
			await client.ReloadSyslogSettingsAsync(new Empty());
			await client.ReloadAuditSettingsAsync(new Empty());
		}
	}
}
