using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.HyperV;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Shared;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Monitor.Vcd;
using Cyleno.Reporter.Shared.Enums;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The public API's inventory routes (vSphere, Cloud Director, Hyper-V, public cloud, backup infrastructure) through 103 on the reporter service's
/// container, on the monitor tables the test writes.
/// </summary>
[Collection("ReporterDbContext default options")]
public class PublicApiInventoryTests(ReporterWebFixture web) : IClassFixture<ReporterWebFixture>
{
	/// <summary>
	/// MorefValue is always "m-{id}", so other rows can point at an object by that string. The
	/// Cloud Director test uses "m-105" to reach object 105.
	/// </summary>
	private static Entity Object(long id, short type, string name, long? host = null, DateTime? deleted = null) =>
		new() { Id = id, Type = type, Name = name, MorefType = "t", MorefValue = $"m-{id}", HostId = host, DeleteTime = deleted };

	[Fact]
	public async Task CaldeRex_hosts_vms_and_relations_are_listed_under_their_parents()
	{
		// The default options are static and shared by every test in the "ReporterDbContext
		// default options" collection. So each test sets them first, and xUnit runs the tests of
		// that collection one at a time.
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		// The license is set per test, so each route is checked under the licence chosen here.
		web.License = LicenseType.Enterprise;
		await using (var db = web.Db())
		{
			// Object 4 carries a DeleteTime. The hosts list must still hold only esx01, and
			// hosts/4 must answer 404.
			db.AddRange(Object(1, 3, "vc01"), Object(2, 1, "esx01"), Object(3, 4, "vm01"), Object(4, 1, "esx-gone", deleted: DateTime.UtcNow));
			db.Add(new VwVirtualCenter { Id = 1, ConnectionState = 1, FullName = "vCenter Server" });
			db.AddRange(new VwEsx { Id = 2, CpuCoreCount = 16, ConnectionState = 1 }, new VwEsx { Id = 4 });
			// GuestIp is one comma-separated string that the API splits into two addresses.
			// VirtualDisks is XML whose disk element becomes one array item with capacityBytes
			// 1024.
			db.Add(new VwVirtualMachine { Id = 3, PowerState = 2, GuestIp = "10.0.0.5, 10.0.0.6", VirtualDisks = "<disks><disk name=\"Hard disk 1\" capacityBytes=\"1024\"/></disks>" });
			// These parent links put esx01 under vc01 and vm01 under esx01. The host's parentId of
			// 1 comes from here.
			db.AddRange(new TechInfrastructure { Id = 2, ParentId = 1 }, new TechInfrastructure { Id = 3, ParentId = 2 });
			db.Add(new VwEsxSensor { Id = 1, EntityId = 2, Name = "Fan 1", Type = "fan", State = 1, Reading = 4200 });
			await db.SaveChangesAsync();
		}

		var hosts = await web.Get("api/v2.3/caldeRex/hosts");
		// Single() fails if the deleted host esx-gone leaks into the list.
		var host = hosts.GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("esx01", 1, "VCenter"), (host.GetProperty("name").GetString(), host.GetProperty("parentId").GetInt64(), host.GetProperty("parentType").GetString()));
		var vm = (await web.Get("api/v2.3/caldeRex/vms/3"));
		Assert.Equal(["10.0.0.5", "10.0.0.6"], vm.GetProperty("guestIpAddresses").EnumerateArray().Select(a => a.GetString()));
		Assert.Equal(1024, vm.GetProperty("virtualDisks").EnumerateArray().Single().GetProperty("capacityBytes").GetInt64());
		var relations = await web.Get("api/v2.3/caldeRex/objectRelations");
		// The route promises no order, so the names are sorted before comparing. esx-gone must not
		// appear among the relations.
		Assert.Equal(["esx01", "vc01", "vm01"], relations.GetProperty("items").EnumerateArray().Select(r => r.GetProperty("objectName").GetString()).Order());
		Assert.Equal("Fan 1", (await web.Get("api/v2.3/caldeRex/hosts/2/sensors")).GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString());

		// A deleted object is treated as absent, not returned with its delete time.
		await web.Get("api/v2.3/caldeRex/hosts/4", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Cloud_director_objects_are_listed_along_its_tree()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		await using (var db = web.Db())
		{
			// The host argument 100 ties every object to the Cloud Director vcd01.
			db.AddRange(Object(100, 100, "vcd01"), Object(101, 101, "Tenant", 100), Object(102, 102, "Tenant VDC", 100), Object(103, 103, "web-app", 100),
				Object(104, 4, "web-vm", 100), Object(105, 105, "Gold", 100));
			db.Add(new VcdVcloudDirector { Id = 100, ConnectionState = 1, Version = "10.5" });
			db.Add(new VcdOrganization { Id = 101, IsEnabled = true });
			// "m-105" matches the MorefValue the helper gives object 105, so providerVdcId comes
			// back as 105. The network pool XML yields usedIpCount 3.
			db.Add(new VcdOrganizationVdc { Id = 102, AllocationModel = 1, ProviderVdcMorefValue = "m-105", NetworkPool = "<networkPool><name>pool</name><usedIpCount>3</usedIpCount></networkPool>" });
			db.Add(new VcdProviderVdc { Id = 105 });
			db.Add(new VcdVirtualApp { Id = 103, PowerState = 1 });
			db.Add(new VwVirtualMachine { Id = 104, IsVcd = true, PowerState = 2, ConnectionState = 1 });
			// The tree runs 100 → 101 → 102 → 103 → 104. The vApp's director, organization and VDC
			// ids (100, 101, 102) are found by walking up from 103. The VM's organization 101 lies
			// two steps above its vApp.
			db.AddRange(new VcdTree { Id = 101, ParentId = 100 }, new VcdTree { Id = 102, ParentId = 101 }, new VcdTree { Id = 103, ParentId = 102 }, new VcdTree { Id = 104, ParentId = 103 });
			await db.SaveChangesAsync();
		}

		var organization = (await web.Get("api/v2.3/cloudDirector/organizations")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal([102], organization.GetProperty("organizationVdcIds").EnumerateArray().Select(i => i.GetInt64()));
		var vdc = (await web.Get("api/v2.3/cloudDirector/organizationVdcs")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal((105, 3), (vdc.GetProperty("providerVdcId").GetInt64(), vdc.GetProperty("networkPool").GetProperty("usedIpCount").GetInt32()));
		var app = (await web.Get("api/v2.3/cloudDirector/vApps")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal((100, 101, 102), (app.GetProperty("cloudDirectorId").GetInt64(), app.GetProperty("organizationId").GetInt64(), app.GetProperty("organizationVdcId").GetInt64()));
		var vm = (await web.Get("api/v2.3/cloudDirector/vApps/103/vms")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("web-vm", 101), (vm.GetProperty("name").GetString(), vm.GetProperty("organizationId").GetInt64()));

		// An unknown vApp answers 404 rather than an empty VM list.
		await web.Get("api/v2.3/cloudDirector/vApps/999/vms", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Hyper_v_hosts_and_their_vms_are_listed()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Enterprise;
		await using (var db = web.Db())
		{
			db.AddRange(Object(200, 21, "hv-cluster"), Object(201, 19, "hv01", 200), Object(202, 20, "hv-vm", 201));
			db.Add(new HvCluster { Id = 200, ConnectionState = 1 });
			db.Add(new HvHost { Id = 201, PowerState = 1, CpuName = "Xeon", OsVersion = "10.0" });
			// ServerId 201 comes back as the VM's hostId. The integration services XML becomes an
			// array whose one item has isLaunched true.
			db.Add(new HvVirtualMachine { Id = 202, ServerId = 201, PowerState = 1, IntegrationServices = "<services><service name=\"Heartbeat\" isLaunched=\"true\"/></services>" });
			// The host's parentType of Cluster comes from its parent 200 here.
			db.AddRange(new TechInfrastructure { Id = 201, ParentId = 200 }, new TechInfrastructure { Id = 202, ParentId = 201 });
			await db.SaveChangesAsync();
		}

		var host = (await web.Get("api/v2.3/hyperV/hosts")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("hv01", "Cluster", "PoweredOn"), (host.GetProperty("name").GetString(), host.GetProperty("parentType").GetString(), host.GetProperty("powerState").GetString()));
		var vm = await web.Get("api/v2.3/hyperV/vms/202");
		Assert.Equal(201, vm.GetProperty("hostId").GetInt64());
		Assert.True(vm.GetProperty("integrationServices").EnumerateArray().Single().GetProperty("isLaunched").GetBoolean());

		await web.Get("api/v2.3/hyperV/vms/999", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Public_cloud_backup_policies_and_vms_are_listed_for_licensed_servers()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Full;
		var policy = Guid.NewGuid();
		await using (var db = web.Db())
		{
			// Two rows share one PolicyUid on server 400 and collapse into one policy with vmCount
			// 2. The third row is on server 401, which has a different licence value and no
			// BpBackupServer row, and must not be listed. ExecuteSqlAsync turns the interpolated
			// values into SQL parameters.
			foreach (var (vmUid, server, licence) in new[] { (Guid.NewGuid(), 400, 3), (Guid.NewGuid(), 400, 3), (Guid.NewGuid(), 401, 2) })
				await db.Database.ExecuteSqlAsync($"INSERT INTO RestCloudBackupPoliciesView (PolicyUid, JobName, VmUid, State, BackupServerId, Platform, LastSnapshotStatus, LastBackupStatus, LastReplicationStatus, LastArchiveStatus, LastBackupDate, LicenseBehaviour, HasVm) VALUES ({(server == 400 ? policy : Guid.NewGuid())}, 'Nightly EC2', {vmUid}, 0, {server}, 'AWS', 0, 4, 0, 0, {new DateTime(2024, 5, 1)}, {licence}, 1)");
			db.Add(new BpBackupServer { Id = 400, DbInstanceUid = Guid.NewGuid(), LicenseBehaviour = 3 });
			db.Add(new BpExternalPlatform { Uid = Guid.NewGuid(), BpServerId = 400, Id = 1, PlatformId = PlatformId.Aws, DisplayName = "AWS" });
			// PlatformId 1 here refers to the BpExternalPlatform with Id 1, which is where the
			// VM's platform "AWS" comes from.
			db.Add(new BpExpObject { Id = 410, BpServerId = 400, PlatformId = 1 });
			// The IpAddresses string is returned as an array; the test reads its first entry.
			db.Add(new BpExpVm { Id = 410, BpServerId = 400, Uid = "i-0abc", DisplayName = "web-ec2", Region = "eu-west-1", IpAddresses = "10.1.0.4" });
			await db.SaveChangesAsync();
		}

		// The policy routes are checked on v2.1 and the cloud VM route on v2.3.
		var policies = (await web.Get("api/v2.1/publicCloud/cloudBackupPolicies")).GetProperty("items").EnumerateArray().ToList();
		var nightly = Assert.Single(policies);
		Assert.Equal((2, "Failed"), (nightly.GetProperty("vmCount").GetInt32(), nightly.GetProperty("lastBackup").GetProperty("status").GetString()));
		Assert.Equal("Nightly EC2", (await web.Get($"api/v2.1/publicCloud/cloudBackupPolicies/{policy}")).GetProperty("name").GetString());
		var vm = (await web.Get("api/v2.3/publicCloud/cloudVms")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("web-ec2", "AWS", "10.1.0.4"), (vm.GetProperty("name").GetString(), vm.GetProperty("platform").GetString(), vm.GetProperty("ipAddresses")[0].GetString()));

		await web.Get($"api/v2.1/publicCloud/cloudBackupPolicies/{Guid.NewGuid()}", HttpStatusCode.NotFound);
	}

	[Fact]
	public async Task Backup_servers_proxies_and_repositories_are_listed()
	{
		ReporterDbContext.OverrideDefaultOptions(web.Options);
		web.License = LicenseType.Monitor;
		var proxy = Guid.NewGuid();
		await using (var db = web.Db())
		{
			// repo01 and sobr01 are entities of the same type. Only the BpRepository Type splits
			// them: repositories lists repo01 alone, and scaleoutRepositories lists sobr01.
			db.AddRange(Object(500, 71, "vbr01"), Object(501, 74, "proxy01"), Object(502, 72, "repo01"), Object(503, 72, "sobr01"));
			db.Add(new BpBackupServer { Id = 500, DbInstanceUid = Guid.NewGuid(), LicenseBehaviour = 1, ConnectionState = 1, OsType = 0, Version = "12.1" });
			db.Add(new BpProxy { Id = 501, Uid = proxy, BpServerId = 500, Type = 1, State = 1, Disabled = false });
			// The proxy's transportMode, expected as HotAddProxy, is read from a session task
			// whose SrcProxyUid is this proxy.
			db.Add(new BpSessionTask { Uid = Guid.NewGuid(), BpServerId = 500, JobSessionUid = Guid.NewGuid(), SrcProxyUid = proxy, SrcTransportMode = 3, StartTime = DateTime.Now });
			// Capacity 1000 with FreeSpace 400 must come back as freeSpaceBytes 400 unchanged.
			db.AddRange(new BpRepository { Id = 502, Uid = Guid.NewGuid(), BpServerId = 500, Type = 2, State = 1, Capacity = 1000, FreeSpace = 400 },
				new BpRepository { Id = 503, Uid = Guid.NewGuid(), BpServerId = 500, Type = 10, State = 1 });
			await db.SaveChangesAsync();
		}

		var server = (await web.Get("api/v2.3/vbr/backupServers")).GetProperty("items").EnumerateArray().Single();
		// No best-practice rows are written, and the test expects NotApplicable for the server.
		Assert.Equal(("vbr01", "Windows", "NotApplicable"), (server.GetProperty("name").GetString(), server.GetProperty("platform").GetString(), server.GetProperty("bestPracticeCheckStatus").GetString()));
		var proxyInfo = (await web.Get("api/v2.3/vbr/backupProxies")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("proxy01", "HotAddProxy"), (proxyInfo.GetProperty("name").GetString(), proxyInfo.GetProperty("transportMode").GetString()));
		var repository = (await web.Get("api/v2.3/vbr/repositories")).GetProperty("items").EnumerateArray().Single();
		Assert.Equal(("repo01", "Linux", 400), (repository.GetProperty("name").GetString(), repository.GetProperty("type").GetString(), repository.GetProperty("freeSpaceBytes").GetInt64()));
		Assert.Equal("sobr01", (await web.Get("api/v2.3/vbr/scaleoutRepositories")).GetProperty("items")[0].GetProperty("name").GetString());

		// An unknown server id answers 404.
		await web.Get("api/v2.3/vbr/backupServers/999", HttpStatusCode.NotFound);
	}
}
