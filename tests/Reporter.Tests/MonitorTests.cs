using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Grpc.Core;
using MelneRio.Enums;
using Microsoft.EntityFrameworkCore;
using MonitorGrpcStandIn;
using Autofac;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The web API's monitor routes and the report jobs' files under a folder credential through the reporter's accessors
/// to the monitor stand-in (stubs/MonitorGrpcStandIn) over TLS on 127.0.0.1, whose address and certificate are in the
/// database as the Monitor publishes them; the stand-in answers from its data file and this machine's files.
/// </summary>
[Collection("ReporterDbContext default options")]
public sealed class MonitorTests : IClassFixture<ReporterWebFixture>, IDisposable
{
	private readonly ReporterWebFixture _web;
	private readonly MonitorStandIn _monitor;

	public MonitorTests(ReporterWebFixture web)
	{
		_web = web;
		// The database options are a static default shared by every class in this collection.
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		_monitor = Start(web);
	}

	/// <summary>The stand-in on its data file, published in the web fixture's database.</summary>
	internal static MonitorStandIn Start(ReporterWebFixture web)
	{
		// The certificate is issued for localhost, matching the hostname published below, so the
		// TLS name check passes.
		var (pem, key) = ReporterServiceFixture.SelfSigned("localhost");
		var monitor = new MonitorStandIn(0, Path.GetTempPath(), MonitorData.Load(Path.Combine(AppContext.BaseDirectory, "monitor-data.json")),
			new SslServerCredentials([new KeyCertificatePair(pem, key)], null, SslClientCertificateRequestType.RequestAndRequireButDontVerify));
		using var db = web.Db();
		// Earlier entries are removed first, so this instance's port replaces the previous one
		// instead of adding duplicate keys.
		db.CommonSettings.RemoveRange(db.CommonSettings.Where(s => s.Key.StartsWith("MonitorGrpc")));
		db.CommonSettings.AddRange(new CommonSetting { Key = "MonitorGrpcHostname", Value = "localhost" },
			new CommonSetting { Key = "MonitorGrpcPort", Value = monitor.Port.ToString() },
			new CommonSetting { Key = "MonitorGrpcCertificate", Value = pem });
		db.SaveChanges();
		return monitor;
	}

	[Fact]
	public async Task The_monitors_hosts_and_agents_are_listed()
	{
		_web.License = LicenseType.Enterprise;
		var hosts = await _web.Get("api/v2.3/hosts?sort=[{\"property\":\"name\",\"direction\":\"descending\"}]");
		// Sorting by name descending puts vc01 before vbr01.
		Assert.Equal(["vc01.lab.local", "vbr01.lab.local"], hosts.GetProperty("items").EnumerateArray().Select(h => h.GetProperty("name").GetString()));
		Assert.Equal("esx01.lab.local", (await _web.Get("api/v2.3/hosts/1/children")).GetProperty("items")[0].GetProperty("name").GetString());

		var agents = await _web.Get("api/v2.3/agents");
		var agent = agents.GetProperty("items").EnumerateArray().Single();
		Assert.Equal(2, agent.GetProperty("serverId").GetInt64());
		Assert.Equal("Agent is running", agent.GetProperty("agentStateDescription").GetString());
		Assert.Equal("2024.06.01", (await _web.Get("api/v2.3/agents/masterAgentData")).GetProperty("signaturesVersion").GetString());

		// A host the monitor cannot answer for surfaces as a server error.
		await _web.Get("api/v2.3/hosts/9/status", HttpStatusCode.InternalServerError);
	}

	[Fact]
	public async Task A_licence_query_is_refused()
	{
		_web.License = LicenseType.BackupEdition;
		using var info = await _web.Client.GetAsync("api/v2.3/license");
		Assert.Equal(HttpStatusCode.NoContent, info.StatusCode);
		await _web.Get("api/v2.3/license/content", HttpStatusCode.NotFound);
		// The service's own licence is the monitor's: without one its licence check refuses.
		await Assert.ThrowsAsync<Cyleno.Reporter.Shared.Exceptions.IncompatibleLicenseException>(() =>
			_web.Container.Resolve<Cyleno.Reporter.Service.Utilities.Licensing.Interfaces.ILicenseService>().GetLicenseInfo(default));
	}

	[Fact]
	public async Task Report_files_are_written_through_the_monitor_under_the_folder_credential()
	{
		var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		var settings = new ReportScheduleSettings { OutputFolder = folder, FolderCredentialId = 1 };
		var service = _web.Container.Resolve<IFileSystemAccessService>();
		// The same file name is saved twice, and the second copy gets " (1)". Order sorts the
		// names so the check does not depend on file-system order.
		for (var i = 0; i < 2; i++)
			Assert.True(await service.TrySaveReportsToDirectory(settings, AccessTokenRole.Admin, [new ReportResultDataDto { FileName = "Hosts.pdf", FileBytes = [1, 2] }], default));
		Assert.Equal(["Hosts (1).pdf", "Hosts.pdf"], Directory.GetFiles(folder).Select(Path.GetFileName).Order());
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Stops the server started for this instance.
	/// </summary>
	public void Dispose() => _monitor.Dispose();
}
