using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared.Enums;
using Grpc.Core;
using Microsoft.EntityFrameworkCore;
using MonitorGrpcStandIn;
using Autofac;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The web API's monitor routes through the reporter's accessors to the monitor stand-in (stubs/MonitorGrpcStandIn)
/// over TLS on 127.0.0.1, whose address and certificate are in the database as the Monitor publishes them; the
/// stand-in answers from its data file.
/// </summary>
[Collection("ReporterDbContext default options")]
public sealed class MonitorTests : IClassFixture<ReporterWebFixture>, IDisposable
{
	private readonly ReporterWebFixture _web;
	private readonly MonitorStandIn _monitor;

	public MonitorTests(ReporterWebFixture web)
	{
		_web = web;
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		var (pem, key) = ReporterServiceFixture.SelfSigned("localhost");
		_monitor = new MonitorStandIn(0, Path.GetTempPath(), MonitorData.Load(Path.Combine(AppContext.BaseDirectory, "monitor-data.json")),
			new SslServerCredentials([new KeyCertificatePair(pem, key)], null, SslClientCertificateRequestType.RequestAndRequireButDontVerify));
		using var db = web.Db();
		db.CommonSettings.RemoveRange(db.CommonSettings.Where(s => s.Key.StartsWith("MonitorGrpc")));
		db.CommonSettings.AddRange(new CommonSetting { Key = "MonitorGrpcHostname", Value = "localhost" },
			new CommonSetting { Key = "MonitorGrpcPort", Value = _monitor.Port.ToString() },
			new CommonSetting { Key = "MonitorGrpcCertificate", Value = pem });
		db.SaveChanges();
	}

	[Fact]
	public async Task The_monitors_hosts_and_agents_are_listed()
	{
		_web.License = LicenseType.Enterprise;
		var hosts = await _web.Get("api/v2.3/hosts?sort=[{\"property\":\"name\",\"direction\":\"descending\"}]");
		Assert.Equal(["vc01.lab.local", "vbr01.lab.local"], hosts.GetProperty("items").EnumerateArray().Select(h => h.GetProperty("name").GetString()));
		Assert.Equal("esx01.lab.local", (await _web.Get("api/v2.3/hosts/1/children")).GetProperty("items")[0].GetProperty("name").GetString());

		var agents = await _web.Get("api/v2.3/agents");
		var agent = agents.GetProperty("items").EnumerateArray().Single();
		Assert.Equal(2, agent.GetProperty("serverId").GetInt64());
		Assert.Equal("Agent is running", agent.GetProperty("agentStateDescription").GetString());
		Assert.Equal("2024.06.01", (await _web.Get("api/v2.3/agents/masterAgentData")).GetProperty("signaturesVersion").GetString());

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

	public void Dispose() => _monitor.Dispose();
}
