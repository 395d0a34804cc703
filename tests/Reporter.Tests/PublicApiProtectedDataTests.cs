using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Shared.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The public API's protected data of backup servers (VMs, file shares, applications) through 103 on the reporter
/// service's container, on the monitor tables and views the test writes.
/// </summary>
[Collection("ReporterDbContext default options")]
public class PublicApiProtectedDataTests(ReporterWebFixture web) : IClassFixture<ReporterWebFixture>
{
	/// <summary>
	/// The server row is saved at once, and its entity name "vbr{id}" is what comes back as
	/// backupServerName.
	/// </summary>
	private static async Task AddServer(ReporterDbContext db, long id, int licence)
	{
		db.Add(new Entity { Id = id, Type = 71, Name = $"vbr{id}", MorefType = "s", MorefValue = $"s{id}" });
		db.Add(new BpBackupServer { Id = id, DbInstanceUid = Guid.NewGuid(), LicenseBehaviour = licence });
		await db.SaveChangesAsync();
	}

	[Fact]
	public async Task Protected_vms_are_listed_with_their_restore_points()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid vm = Guid.NewGuid(), other = Guid.NewGuid(), job = Guid.NewGuid();
		await using (var db = web.Db())
		{
			await AddServer(db, 600, 2);
			// The VM on server 601 has a different licence, no job and no BpVm row. It must be
			// missing from the list and answer 404.
			await AddServer(db, 601, 3);
			db.AddRange(new ProtectedVm { VmUidInVbr = vm, BackupServerId = 600, Name = "sql01", Platform = 1, JobUid = job, VmIdInHypervisor = "vm-1", HostName = "esx01" },
				new ProtectedVm { VmUidInVbr = other, BackupServerId = 601, Name = "file-only-server", VmIdInHypervisor = "vm-2", HostName = "esx02" });
			db.Add(new BpJob { Uid = job, BpServerId = 600, Name = "Daily VMs" });
			db.Add(new BpVm { Uid = vm, BpServerId = 600, Platform = 1, IsVapp = false });
			await db.SaveChangesAsync();
			// ExecuteSqlAsync runs at once, outside the change tracker. The two points (1 May and
			// 2 May) give totalCount 2.
			foreach (var (point, created) in new[] { (Guid.NewGuid(), new DateTime(2024, 5, 1)), (Guid.NewGuid(), new DateTime(2024, 5, 2)) })
				await db.Database.ExecuteSqlAsync($"INSERT INTO RestRestorePointsVMs (RestorePointUid, VmUidInVbr, JobUid, JobName, SizeBytes, BackupCreationDate, IsIncremental, LicenseBehaviour) VALUES ({point}, {vm}, {job}, 'Daily VMs', 1024, {created}, 1, 2)");
		}

		var listed = (await web.Get("api/v2.3/protectedData/virtualMachines")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("sql01", "Daily VMs", "vbr600", "CaldeRex"), (listed.GetProperty("name").GetString(), listed.GetProperty("jobName").GetString(),
			listed.GetProperty("backupServerName").GetString(), listed.GetProperty("platform").GetString()));
		// The sort parameter is JSON; "{{" and "}}" escape the braces in the interpolated string.
		// Sorting by fileCreationDate descending puts 2 May first.
		var points = await web.Get($"api/v2.3/protectedData/virtualMachines/{vm}/backupRestorePoints?sort=[{{\"property\":\"fileCreationDate\",\"direction\":\"descending\"}}]");
		Assert.Equal(2, points.GetProperty("totalCount").GetInt32());
		Assert.Equal(new DateTime(2024, 5, 2), points.GetProperty("items")[0].GetProperty("fileCreationDate").GetDateTime());

		await web.Get($"api/v2.3/protectedData/virtualMachines/{other}", HttpStatusCode.NotFound);
		// An unknown VM answers 404 on the v2.1 backups route too.
		await web.Get($"api/v2.1/protectedData/virtualMachines/{Guid.NewGuid()}/backups", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Protected_file_shares_and_applications_are_listed()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid share = Guid.NewGuid(), backup = Guid.NewGuid(), nasBackup = Guid.NewGuid(), job = Guid.NewGuid(), application = Guid.NewGuid();
		await using (var db = web.Db())
		{
			await AddServer(db, 610, 3);
			var host = Guid.NewGuid();
			// The file system item reaches the share through HostId. The NAS backup ties that item
			// to the backup, and so to the job "Docs backup".
			db.Add(new BpFileShare { Uid = host, BpServerId = 610, Type = 0, Path = @"\\nas\docs" });
			db.Add(new BpFileSystemItem { Uid = share, BpServerId = 610, Path = @"\\nas\docs", Type = 0, HostId = host });
			db.Add(new BpJob { Uid = job, BpServerId = 610, Name = "Docs backup" });
			db.Add(new BpBackup { Uid = backup, BpServerId = 610, JobUid = job, JobType = 19 });
			db.Add(new BpNasBackup { Uid = nasBackup, BpServerId = 610, BackupId = backup, FileSystemItemId = share });
			// Two points under the one NAS backup give restorePoints 2 and totalCount 2.
			db.AddRange(new BpNasBackupPoint { Uid = Guid.NewGuid(), BpServerId = 610, BackupId = nasBackup, CreationTimeUtc = new DateTime(2024, 6, 1), Size = 10 },
				new BpNasBackupPoint { Uid = Guid.NewGuid(), BpServerId = 610, BackupId = nasBackup, CreationTimeUtc = new DateTime(2024, 6, 2), Size = 20 });
			await db.SaveChangesAsync();
			// sessionTasks is the sum of the task counts: 3 succeeded + 1 failed + 0 warnings = 4.
			// backup_server_id 610 yields the server name "vbr610".
			await db.Database.ExecuteSqlAsync($"INSERT INTO RestProtectedDataDatabaseBackups (backup_uid, db_uid, db_name, app_uid, app_name, backup_server_id, job_uid, job_name, success_task_count, failed_task_count, warning_task_count, repository_id) VALUES ({Guid.NewGuid()}, {Guid.NewGuid()}, 'orders', {application}, 'sql01', 610, {job}, 'SQL logs', 3, 1, 0, -1)");
		}

		// (The first version's share list reads its jobs through an APPLY, which SQLite lacks.)
		var backups = (await web.Get("api/v2.3/protectedData/unstructuredData/fileShares/backups")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal((share, "Docs backup", 2, "FileBackup"), (backups.GetProperty("fileShareUidInVbr").GetGuid(), backups.GetProperty("jobName").GetString(),
			backups.GetProperty("restorePoints").GetInt32(), backups.GetProperty("jobType").GetString()));
		Assert.Equal(2, (await web.Get($"api/v2.3/protectedData/unstructuredData/fileShares/{share}/backupRestorePoints")).GetProperty("totalCount").GetInt32());
		var database = (await web.Get($"api/v2.3/protectedData/applications/{application}/databases/backups")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("orders", 4, "vbr610"), (database.GetProperty("databaseName").GetString(), database.GetProperty("sessionTasks").GetInt32(), database.GetProperty("backupServerName").GetString()));

		await web.Get($"api/v2.3/protectedData/unstructuredData/fileShares/{Guid.NewGuid()}/backups", HttpStatusCode.NotFound);
		// An unknown application answers 404 rather than an empty database list.
		await web.Get($"api/v2.3/protectedData/applications/{Guid.NewGuid()}/databases/backups", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Vb365_sites_and_teams_leave_deleted_restore_points_out()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		Guid organization = Guid.NewGuid(), site = Guid.NewGuid(), team = Guid.NewGuid(), older = Guid.NewGuid(), newer = Guid.NewGuid();
		await using (var db = web.Db())
		{
			db.Add(new Entity { Id = 620, Type = 71, Name = "vb365-620", MorefType = "s", MorefValue = "s620" });
			db.Add(new VbmServer { Id = 620, LicenseBehaviour = 1 });
			db.Add(new VbmOrganization { Uid = organization, VbmServerId = 620, Name = "Fabrikam", Type = 1 });
			db.Add(new VbmSite { ObjectId = site, OrganizationId = organization, VbmServerId = 620, RawId = "s1", Name = "Intranet" });
			db.Add(new VbmTeam { ObjectId = team, OrganizationId = organization, VbmServerId = 620, DisplayName = "Sales" });
			// The newer point is deleted, so only the 1 May point may count as protected.
			db.AddRange(new VbmRestorePoint { Uid = older, VbmServerId = 620, BackupTime = new DateTime(2024, 5, 1) },
				new VbmRestorePoint { Uid = newer, VbmServerId = 620, BackupTime = new DateTime(2024, 5, 5), DeleteTime = new DateTime(2024, 5, 6) });
			// The site's link to the newer point is deleted; the team's link to it is live, the point itself deleted.
			db.AddRange(new VbmRestorePointSite { Uid = site, RestorePointUid = older, VbmServerId = 620 },
				new VbmRestorePointSite { Uid = site, RestorePointUid = newer, VbmServerId = 620, DeleteTime = new DateTime(2024, 5, 6) });
			db.AddRange(new VbmRestorePointTeam { Uid = team, RestorePointUid = older, VbmServerId = 620 },
				new VbmRestorePointTeam { Uid = team, RestorePointUid = newer, VbmServerId = 620 });
			await db.SaveChangesAsync();
		}

		// 1 May is the older, live point. Picking the newer point would give 5 May.
		var may1 = new DateTime(2024, 5, 1);
		Assert.Equal(may1, (await web.Get($"api/v2.3/protectedData/vb365/organizations/{organization}/sites/{site}")).GetProperty("lastProtectedDate").GetDateTime());
		Assert.Equal(may1, (await web.Get("api/v2.3/protectedData/vb365/sites")).GetProperty("items").EnumerateArray()
			.Single(i => i.GetProperty("siteUid").GetGuid() == site).GetProperty("lastProtectedDate").GetDateTime());
		Assert.Equal(may1, (await web.Get("api/v2.3/protectedData/vb365/teams")).GetProperty("items").EnumerateArray()
			.Single(i => i.GetProperty("teamUid").GetGuid() == team).GetProperty("lastProtectedDate").GetDateTime());
		var points = await web.Get($"api/v2.3/protectedData/vb365/organizations/{organization}/teams/{team}/restorePoints");
		// The team's link to the newer point is live, but the point itself is deleted, so the team
		// has 1 restore point.
		Assert.Equal(1, points.GetProperty("totalCount").GetInt32());
	}
}
