using System;
using System.Collections.Generic;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Service.Services;
using Cyleno.Retriever;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using DBCommon;
using MelneRio.Enums;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The retriever's (106) Backup mode against the reporter service's gRPC service (088) as the started service
/// serves it (ReporterServiceFixture, on SQLite): its report service client presents the service's communication
/// certificate. SQL Server, where the job's session log and status go, is a host these machines lack: the session
/// log is kept in memory, and the session status fails at the closed database.
/// </summary>
[Collection("ReporterDbContext default options")]
public class RetrieverBackupTests : IClassFixture<ReporterServiceFixture>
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

	private static GrpcReportServiceClient Client()
	{
		using (new CertProviderService().GetOrCreateCommunicationCert()) { }
		return new GrpcReportServiceClient(new GrpcConfig
		{
			WebApiAddress = new Uri($"https://localhost:{SelvoVio.ReporterSettings.GrpcPort}"),
			GrpcClientCert = GrpcCertProvider.TryLoadCert(SelvoVio.ReporterSettings.CommunicationCertificate)
		}, new GrpcTokensHolder { RefreshToken = "secret" });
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
		Assert.ThrowsAny<Microsoft.Data.SqlClient.SqlException>(new JobBackup(progress, cont, Client()).Run);
		Assert.Equal("Retrieving Cyleno Backup & Replication data", log.Lines[0]);
		Assert.Equal("Host \"vbr01.lab.test\" does not exist in Cyleno ONE Client.", log.Lines[1]);
	}

	[Fact]
	public void Client_ReadsTheMonitorsCollectionStateOfAHost()
	{
		Assert.Equal(1, Client().IsHostCollectedByMonitor(42));
		Assert.Equal(0, Client().IsHostCollectedByMonitor(7));
	}
}
