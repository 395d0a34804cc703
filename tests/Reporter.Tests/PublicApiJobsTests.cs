using System;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Shared.Enums;
using MelneRio.Enums;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The public API's job and alarm routes (Vb365 and backup server jobs, triggered alarms) through 103 on the reporter service's container, on
/// the monitor tables the test writes; the alarms' remedies and resolutions are the monitor stand-in's (MonitorTests.Start).
/// </summary>
[Collection("ReporterDbContext default options")]
public class PublicApiJobsTests(ReporterWebFixture web) : IClassFixture<ReporterWebFixture>
{
	[Fact]
	public async Task Vb365_jobs_are_listed_with_their_last_session_and_its_warnings()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid job = Guid.NewGuid(), copy = Guid.NewGuid(), repository = Guid.NewGuid(), organization = Guid.NewGuid(), first = Guid.NewGuid(), last = Guid.NewGuid();
		await using (var db = web.Db())
		{
			db.Add(new VbmServer { Id = 80, LicenseBehaviour = 1 });
			db.Add(new VbmOrganization { Uid = organization, VbmServerId = 80, Name = "Contoso" });
			// The entity shares Id 81 with the VbmRepository. The job points at the repository by
			// Uid, and repositoryName "repo01" is read from this entity.
			db.Add(new Entity { Id = 81, Name = "repo01", MorefType = "r", MorefValue = "r" });
			db.Add(new VbmRepository { Id = 81, Uid = repository, VbmServerId = 80 });
			db.Add(new VbmJob { Uid = job, VbmServerId = 80, Name = "Mailboxes", OrganizationId = organization, RepositoryId = repository, LastStatus = 5, IsEnabled = true });
			db.Add(new VbmCopyJob { Uid = copy, VbmServerId = 80, BackupJobUid = job, Name = "Mailboxes copy", RepositoryUid = repository, LastStatus = 3 });
			// Only the later session counts. Its run lasts from 00:00 to 00:02, so
			// lastRunDurationSec is 120, and its transferred data is 2048. The first session would
			// give 60 and no byte count.
			db.AddRange(new VbmJobSession { Uid = first, VbmServerId = 80, JobId = job, CreationTime = new DateTime(2024, 5, 1), EndTime = new DateTime(2024, 5, 1, 0, 1, 0) },
				new VbmJobSession { Uid = last, VbmServerId = 80, JobId = job, CreationTime = new DateTime(2024, 5, 2), EndTime = new DateTime(2024, 5, 2, 0, 2, 0), TransferredDataBytes = 2048 });
			// Details hold only warnings of the last session. The error belongs to the older
			// session and the success item is no warning, so the expected list is ["mailbox
			// skipped"].
			db.AddRange(new VbmJobSessionLogItem { Uid = Guid.NewGuid(), VbmServerId = 80, SessionId = first, Type = (int)VbmJobSessionLogItemType.Error, Title = "old failure" },
				new VbmJobSessionLogItem { Uid = Guid.NewGuid(), VbmServerId = 80, SessionId = last, Type = (int)VbmJobSessionLogItemType.Warning, Title = "mailbox skipped" },
				new VbmJobSessionLogItem { Uid = Guid.NewGuid(), VbmServerId = 80, SessionId = last, Type = (int)VbmJobSessionLogItemType.Success, Title = "done" });
			await db.SaveChangesAsync();
		}

		var backup = (await web.Get("api/v2.3/vb365Jobs/backupJobs")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("Mailboxes", "Warning", "Contoso", "repo01"), (backup.GetProperty("name").GetString(), backup.GetProperty("status").GetString(),
			backup.GetProperty("organizationName").GetString(), backup.GetProperty("repositoryName").GetString()));
		Assert.Equal(["mailbox skipped"], backup.GetProperty("details").EnumerateArray().Select(d => d.GetString()));
		Assert.Equal((120, 2048), (backup.GetProperty("lastRunDurationSec").GetInt32(), backup.GetProperty("lastTransferredDataBytes").GetInt64()));
		// The v2.1 route must report the same 120-second duration.
		Assert.Equal(120, (await web.Get("api/v2.1/vb365Jobs/backupJobs")).GetProperty("items")[0].GetProperty("lastRunDurationSec").GetInt32());
		Assert.Equal("Mailboxes copy", (await web.Get("api/v2.1/vb365Jobs/copyJobs")).GetProperty("items")[0].GetProperty("name").GetString());
		var copyJob = await web.Get($"api/v2.3/vb365Jobs/copyJobs/{copy}");
		Assert.Equal(("Mailboxes copy", "Contoso"), (copyJob.GetProperty("name").GetString(), copyJob.GetProperty("organizationName").GetString()));

		// An unknown copy job answers 404.
		await web.Get($"api/v2.3/vb365Jobs/copyJobs/{Guid.NewGuid()}", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Triggered_alarms_are_listed_with_their_child_alarms_and_resolved_through_the_monitor()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Cyleno;
		await using (var db = web.Db())
		{
			db.Add(new Entity { Id = 90, Type = 1, Name = "esx01", MorefType = "h", MorefValue = "h" });
			db.Add(new Alarm { AlarmId = 91, Name = "Datastore usage", Enabled = 1, AlarmType = 3, Uid = Guid.NewGuid(), TriggersConfig = "", Actions = "", Remedies = "", SuppressData = "" });
			db.Add(new AssignAlarm { AssignAlarmId = 92, AlarmId = 91, EntityId = 90 });
			db.Add(new TriggeredAlarm { TriggeredAlarmId = 93, AssignAlarmId = 92, TriggeredAtEntityId = 90, Status = 3, RepeatCount = 2, TriggeredTime = new DateTime(2024, 5, 1) });
			// The latest history row gives the description and comment. Its tags are stripped and
			// "&amp;" is decoded, giving "ds1 at 95% & rising" with comment "seen".
			db.AddRange(new HistoryAdvTriggAlarm { TriggeredAlarmId = 93, Time = new DateTime(2024, 5, 1), Status = 3, Triggers = "<b>ds1</b> at 85%", MultipleDetectionParamId = "ds1" },
				new HistoryAdvTriggAlarm { TriggeredAlarmId = 93, Time = new DateTime(2024, 5, 2), Status = 4, Triggers = "<b>ds1</b> at 95% &amp; rising", Remarks = "seen", MultipleDetectionParamId = "ds1" });
			// This one sub-alarm makes childAlarmsCount 1 and is the child listed under alarm 93.
			db.Add(new TriggeredSubAlarm { Id = 94, TriggeredAlarmId = 93, ParamId = "ds1", CreationTime = new DateTime(2024, 5, 1) });
			await db.SaveChangesAsync();
		}
		// The monitor starts after the seed. It must stay alive up to the resolve check, because
		// the resolution is read from monitor.Data and not from the database.
		using var monitor = MonitorTests.Start(web);

		var alarm = (await web.Get("api/v2.3/alarms/triggeredAlarms")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("Datastore usage", "ds1 at 95% & rising", "seen", 1), (alarm.GetProperty("name").GetString(), alarm.GetProperty("description").GetString(),
			alarm.GetProperty("comment").GetString(), alarm.GetProperty("childAlarmsCount").GetInt32()));
		Assert.Equal("esx01", alarm.GetProperty("alarmSource").GetProperty("objectName").GetString());
		// The seeded Remedies column holds no remedy, so "Free space" must come from the monitor
		// started above.
		Assert.Equal("Free space", alarm.GetProperty("remediation")[0].GetProperty("description").GetString());
		var child = (await web.Get("api/v2.3/alarms/triggeredAlarms/93/triggeredChildAlarms")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("Error", 2), (child.GetProperty("status").GetString(), child.GetProperty("repeatCount").GetInt64()));
		Assert.Equal("esx01", (await web.Get("api/v2.3/alarms/templates/91")).GetProperty("assignments")[0].GetProperty("objectName").GetString());

		// Resolving goes to the monitor. The test then checks that the monitor holds the comment
		// "done" and the status Acknowledged for alarm 93.
		await web.Get("api/v2.3/alarms/triggeredAlarms/resolve", body: new { comment = "done", resolveType = "Acknowledge", triggeredAlarmIds = new[] { 93 } });
		var resolved = monitor.Data.TriggeredAlarms.Single(a => a.Id == 93);
		Assert.Equal(("done", AlarmStatus.Acknowledged), (resolved.Comment, (AlarmStatus)resolved.Status));

		// An unknown triggered alarm answers 404.
		await web.Get("api/v2.3/alarms/triggeredAlarms/999", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Backup_server_jobs_are_listed_with_the_state_of_their_sessions()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid copy = Guid.NewGuid(), sureBackup = Guid.NewGuid(), failedSession = Guid.NewGuid();
		await using (var db = web.Db())
		{
			db.Add(new Entity { Id = 700, Type = 71, Name = "vbr700", MorefType = "s", MorefValue = "s700" });
			db.Add(new BpBackupServer { Id = 700, DbInstanceUid = Guid.NewGuid(), LicenseBehaviour = 1 });
			db.Add(new BpJob { Uid = copy, BpServerId = 700, Name = "Docs copy", Type = (int)MelneRio.Proto.BpJobType.BpCopyFile });
			// The later session (2 July) has State 4 and no Result. The job is expected as Running
			// with lastRun 2 July, and lastRunDurationSec is null even though Duration is 30.
			db.AddRange(new BpJobSession { Uid = Guid.NewGuid(), BpServerId = 700, JobId = copy, StartTime = new DateTime(2024, 7, 1), Duration = 60, Result = 2, State = 1 },
				new BpJobSession { Uid = Guid.NewGuid(), BpServerId = 700, JobId = copy, StartTime = new DateTime(2024, 7, 2), Duration = 30, State = 4 });
			db.Add(new BpSbJob { Uid = sureBackup, BpServerId = 700, Name = "Verify DCs", CreatedBy = "admin" });
			// Result 4 with Duration 90 is expected back as Failed with lastRunDurationSec 90.
			db.Add(new BpSbJobSession { Uid = failedSession, BpServerId = 700, SbJobUid = sureBackup, StartTime = new DateTime(2024, 7, 3), Duration = 90, Result = 4, State = 1 });
			// The fails info shares its Uid with the failed session. Its text is split at "\r\n"
			// into two detail lines.
			db.Add(new BpJobSessionFailsInfo { Uid = failedSession, BpServerId = 700, Failures = "dc01 did not boot\r\nping failed" });
			await db.SaveChangesAsync();
		}

		// The licence changes between requests, so these routes are checked under Paid,
		// FreeStandard and MelneRio in turn.
		web.License = LicenseType.Paid;
		var copyJob = await web.Get($"api/v2.3/vbrJobs/fileCopyJobs/{copy}");
		Assert.Equal(("Docs copy", "Running", new DateTime(2024, 7, 2)), (copyJob.GetProperty("name").GetString(), copyJob.GetProperty("status").GetString(), copyJob.GetProperty("lastRun").GetDateTime()));
		Assert.Equal(JsonValueKind.Null, copyJob.GetProperty("lastRunDurationSec").ValueKind);
		web.License = LicenseType.FreeStandard;
		var verify = (await web.Get("api/v2.3/vbrJobs/sureBackupJobs")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("Failed", 90), (verify.GetProperty("status").GetString(), verify.GetProperty("lastRunDurationSec").GetInt32()));
		Assert.Equal(["dc01 did not boot", "ping failed"], verify.GetProperty("details").EnumerateArray().Select(d => d.GetString()));
		web.License = LicenseType.MelneRio;
		Assert.Equal("Verify DCs", (await web.Get("api/v2.1/vbrJobs/sureBackupJobs")).GetProperty("items")[0].GetProperty("name").GetString());

		web.License = LicenseType.FreeStandard;
		// An unknown backup copy job answers 404 on its childJobs route, not an empty list.
		await web.Get($"api/v2.3/vbrJobs/backupCopyJobs/{Guid.NewGuid()}/childJobs", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Agent_policies_take_a_failed_worker_session_as_failed()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid policy = Guid.NewGuid(), worker = Guid.NewGuid(), session = Guid.NewGuid(), agent = Guid.NewGuid();
		Guid quietPolicy = Guid.NewGuid(), quietWorker = Guid.NewGuid(), quietSession = Guid.NewGuid(), unbound = Guid.NewGuid();
		await using (var db = web.Db())
		{
			db.Add(new BpBackupServer { Id = 710, DbInstanceUid = Guid.NewGuid(), LicenseBehaviour = 1 });
			// Sessions run under the worker jobs and reach their policy only through the
			// BpMbaJobSession row with the same Uid.
			db.AddRange(new BpJob { Uid = policy, BpServerId = 710, Name = "Laptops", Type = (int)MelneRio.Proto.BpJobType.EpAgentPolicy },
				new BpJob { Uid = worker, BpServerId = 710, Name = "Laptops worker", Type = (int)MelneRio.Proto.BpJobType.EpAgentBackup },
				new BpJob { Uid = quietPolicy, BpServerId = 710, Name = "Servers", Type = (int)MelneRio.Proto.BpJobType.EpAgentPolicy },
				new BpJob { Uid = quietWorker, BpServerId = 710, Name = "Servers worker", Type = (int)MelneRio.Proto.BpJobType.EpAgentBackup });
			// The unbound session is older (1 June) and has Result 2. Because it names no policy,
			// it cannot mask the failure of Laptops.
			db.AddRange(new BpJobSession { Uid = session, BpServerId = 710, JobId = worker, StartTime = new DateTime(2024, 7, 1), Duration = 60, Result = 4, State = 1 },
				new BpJobSession { Uid = quietSession, BpServerId = 710, JobId = quietWorker, StartTime = new DateTime(2024, 7, 1), Duration = 60, Result = 4, State = 1 },
				new BpJobSession { Uid = unbound, BpServerId = 710, JobId = worker, StartTime = new DateTime(2024, 6, 1), Duration = 60, Result = 2, State = 1 });
			db.AddRange(new BpSessionTask { Uid = Guid.NewGuid(), BpServerId = 710, JobSessionUid = session, Status = 2 },
				new BpSessionTask { Uid = Guid.NewGuid(), BpServerId = 710, JobSessionUid = session, Status = 1 });
			db.AddRange(new BpMbaJobSession { Uid = session, BpServerId = 710, JobUid = policy, AgentUid = agent },
				new BpMbaJobSession { Uid = quietSession, BpServerId = 710, JobUid = quietPolicy, AgentUid = agent },
				new BpMbaJobSession { Uid = unbound, BpServerId = 710, JobUid = null, AgentUid = agent });
			await db.SaveChangesAsync();
		}

		// One task failed (task status 2), and a session without tasks failed (result 4): both policies are Failed;
		// the session that names no policy is left out.
		var policies = (await web.Get("api/v2.1/vbrJobs/agentPolicies")).GetProperty("items").EnumerateArray()
			.ToDictionary(p => p.GetProperty("name").GetString(), p => p.GetProperty("status").GetString());
		// ToDictionary needs the policy names to be distinct, and they are.
		Assert.Equal(("Failed", "Failed"), (policies["Laptops"], policies["Servers"]));
	}
}
