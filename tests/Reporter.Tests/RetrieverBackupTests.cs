using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Task = System.Threading.Tasks.Task;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Service.Services;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Tasks.Jobs;
using Cyleno.Retriever;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using DBCommon;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Microsoft.EntityFrameworkCore;
using ReporterWeb.Tests;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The retriever's (106) Backup mode against the reporter service's gRPC service (088) as the started service
/// serves it (ReporterServiceFixture, on SQLite), found through the web API (103, as ReporterWebFixture runs it) at
/// the port that 102's backup job gives the retriever: its report service client asks the web API's about route for
/// the gRPC port and certificate, and presents the service's communication certificate. SQL Server, where the job's
/// session log and status go, is a host these machines lack: the session log is kept in memory, and the session
/// status fails at the closed database.
/// </summary>
[Collection("ReporterDbContext default options")]
public class RetrieverBackupTests : IClassFixture<ReporterServiceFixture>, IClassFixture<ReporterWebFixture>
{
	private sealed class SessionLog : DBReporter.DBService
	{
		public readonly List<string> Lines = new();
		public override int AddLog(ReporterTaskType taskType, int sessionID, Severity severity, string details) { Lines.Add(details); return 1; }
		public override int SetSessionProgress(ReporterTaskType taskType, int sessionID, int progress) => 1;
	}

	private readonly ReporterServiceFixture _service;

	public RetrieverBackupTests(ReporterServiceFixture service)
	{
		_service = service;
		ReporterDbContext.OverrideDefaultOptions(service.Options);
	}

	private sealed class Lines : System.Collections.Concurrent.ConcurrentQueue<string>, Serilog.Core.ILogEventSink
	{
		public void Emit(Serilog.Events.LogEvent e) => Enqueue(e.RenderMessage());
	}

	/// <summary>The retriever's client as its JobExecutor builds it from the port on its command line (-WebApiPort).</summary>
	private static GrpcReportServiceClient Client(int port)
	{
		using (new CertProviderService().GetOrCreateCommunicationCert()) { }
		return (GrpcReportServiceClient)typeof(JobExecutor).GetMethod("CreateGrpcReportServiceClient", BindingFlags.NonPublic | BindingFlags.Static)!
			.Invoke(null, [port, "secret"]);
	}

	[Fact]
	public void Backup_AsksTheServiceForTheMonitorsHosts_AndWarnsWithItsAnswer()
	{
		var log = new SessionLog();
		SchedulingService.ServiceShared.DBService = log;
		try { DBPrivate.DBProvider.Initialize_("Data Source=127.0.0.1,1;Connect Timeout=1;Encrypt=False", TimeSpan.FromSeconds(5), 0, TimeSpan.FromMinutes(10), s => s, s => s); }
		catch (Microsoft.Data.SqlClient.SqlException) { }
		var task = new EnumeratingTask { ID = 9, TaskType = ReporterTaskType.Backup };
		var cont = new BackupContainer { Host = "vbr01.lab.test", RootType = Utilities.BackupRootType.Calderex };
		var progress = new ETProgress(() => false, new TaskSession { ID = 44, TaskID = 9, TaskType = task.TaskType }, task, false);

		// The Monitor knows the host only as a Vb365 server: the warning is recorded, and then its session status cannot be stored.
		Assert.ThrowsAny<Microsoft.Data.SqlClient.SqlException>(new JobBackup(progress, cont, Client(SelvoVio.ReporterSettings.WebApiHttpsPort)).Run);
		Assert.Equal("Retrieving Cyleno Backup & Replication data", log.Lines[0]);
		Assert.Equal("Host \"vbr01.lab.test\" does not exist in Cyleno ONE Client.", log.Lines[1]);
	}

	[Fact]
	public async Task CollectBackupJob_StartsTheRetrieverWithTheWebApiPortWhereItsClientFindsTheService()
	{
		// 102's scheduled job (its task and the common server settings it reads) starts the retriever, which ends at
		// the closed database; its command line is in the job's log.
		using (var db = new ReporterDbContext())
		{
			foreach (var ddl in db.Database.GenerateCreateScript().Split(";").Where(d => d.Contains("CREATE TABLE \"TaskContainerBackup\" (")
				|| d.Contains("CREATE TABLE \"ServerSettings\" (") && d.Contains("\"AdvancedScalability\"")))
				db.Database.ExecuteSqlRaw(ddl);
			db.Add(new TaskContainerBackup { TaskId = 9, Server = "vbr01.lab.test", Login = "", Password = "" });
			db.SaveChanges();
		}
		var session = StandIn<IScheduleTaskSession>.Create((m, _) => m.Name switch { "get_TaskId" => 9, "get_SessionId" => 44, "get_TaskName" => "Backup", _ => null }).Service;
		var licence = StandIn<ILicenseInformationService>.Create((m, _) => m.Name == nameof(ILicenseInformationService.GetLicenseInfo)
			? Task.FromResult(new OperationModeInformation { LicenseType = LicenseType.Full }) : null).Service;
		var tokens = StandIn<IAccessTokenProvider>.Create((m, _) => m.Name == nameof(IAccessTokenProvider.CreateTokenPair)
			? Task.FromResult(new JwtTokenPair { JwtRefreshToken = "secret" }) : null).Service;
		var log = new Lines();
		await Assert.ThrowsAsync<InvalidOperationException>(() => new JobCollectBackup(session, licence, tokens, new Serilog.LoggerConfiguration().WriteTo.Sink(log).CreateLogger()).Execute(null, default));
		var port = int.Parse(Regex.Match(log.First(), @"-WebApiPort:(\d+)").Groups[1].Value);

		Assert.Equal(1, Client(port).IsHostCollectedByMonitor(42));
		Assert.Equal(0, Client(port).IsHostCollectedByMonitor(7));
	}
}
