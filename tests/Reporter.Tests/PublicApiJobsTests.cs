using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Shared.Enums;
using MelneRio.Enums;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The public API's job routes (Vb365 and backup server jobs) through 103 on the reporter service's container, on
/// the monitor tables the test writes.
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
			db.Add(new Entity { Id = 81, Name = "repo01", MorefType = "r", MorefValue = "r" });
			db.Add(new VbmRepository { Id = 81, Uid = repository, VbmServerId = 80 });
			db.Add(new VbmJob { Uid = job, VbmServerId = 80, Name = "Mailboxes", OrganizationId = organization, RepositoryId = repository, LastStatus = 5, IsEnabled = true });
			db.Add(new VbmCopyJob { Uid = copy, VbmServerId = 80, BackupJobUid = job, Name = "Mailboxes copy", RepositoryUid = repository, LastStatus = 3 });
			db.AddRange(new VbmJobSession { Uid = first, VbmServerId = 80, JobId = job, CreationTime = new DateTime(2024, 5, 1), EndTime = new DateTime(2024, 5, 1, 0, 1, 0) },
				new VbmJobSession { Uid = last, VbmServerId = 80, JobId = job, CreationTime = new DateTime(2024, 5, 2), EndTime = new DateTime(2024, 5, 2, 0, 2, 0), TransferredDataBytes = 2048 });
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
		Assert.Equal(120, (await web.Get("api/v2.1/vb365Jobs/backupJobs")).GetProperty("items")[0].GetProperty("lastRunDurationSec").GetInt32());
		Assert.Equal("Mailboxes copy", (await web.Get("api/v2.1/vb365Jobs/copyJobs")).GetProperty("items")[0].GetProperty("name").GetString());
		var copyJob = await web.Get($"api/v2.3/vb365Jobs/copyJobs/{copy}");
		Assert.Equal(("Mailboxes copy", "Contoso"), (copyJob.GetProperty("name").GetString(), copyJob.GetProperty("organizationName").GetString()));

		await web.Get($"api/v2.3/vb365Jobs/copyJobs/{Guid.NewGuid()}", HttpStatusCode.NotFound);
	}
}
