/*
 * Reads the virtual machines that belong to Cloud Director from the reporter database and returns
 * them as one page of CloudDirectorVmInfo records. A single query filters the VM view, then
 * projects each row together with its entity, backup links and Cloud Director tree parents. That
 * projection goes to ToPageWithSelectAsync along with the caller's optional sort-and-find query.
 * Columns that hold packed lists, such as disks, IP addresses and datastore usage, become objects
 * through the Parse helpers during projection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Vcd;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using static Cyleno.Reporter.Service.Managers.PublicAPI.Helpers.MonitorXmlColumns;
using Cyleno.Reporter.SortAndFind.Abstractions.Options;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class CloudDirectorManager: ICloudDirectorManager
{
    public async Task<IPage<CloudDirectorVmInfo, object>> GetAllVcdVAppsVmsAsync(SortAndFindQuery? query = null)
    {
        // Each call opens its own context. The await using disposes it only after the awaited
        // paging query finishes, so the query never runs on a disposed context.
        await using var dbContext = new ReporterDbContext();

        // A VM is kept only if its Cloud Director flag is true (a null flag is dropped) and its
        // entity has no delete time. Null power and connection states become enum value 0.
        // LastProtectedDate is the newest LastBackupDate across every backup of every linked BpVm
        // row. The vApp is the parent of the VM's first tree row, and the Cloud Director host
        // comes from that same parent's entity. The organization is three parent levels above that
        // first row.
        return await dbContext.VwVirtualMachines
            .Include(v => v.Entity)
            .ThenInclude(e => e.BusinessViewGroups)
            .AsNoTracking()
            .Where(v => v.IsVcd == true)
            .Where(v => v.Entity.DeleteTime == null)
            .Select(v => new CloudDirectorVmInfo
            {
                VmId = v.Id,
                MoRef = v.Entity.MorefValue,
                Name = v.Entity.Name,
                PowerState = (CaldeRexVmPowerState)(v.PowerState ?? 0),
                CpuCount = v.CpuCount,
                GuestDnsName = v.GuestHostname,
                MemorySizeMb = v.MemorySize,
                GuestDisks = ParseGuestDisks(v.GuestDisks),
                GuestIpAddresses = ParseGuestIpAddresses(v.GuestIp),
                GuestOs = v.GuestOs,
                IsReplica = v.IsReplica,
                VirtualDiskCount = v.VirtualDiskCount,
                VirtualDisks = ParseVirtualDisks(v.VirtualDisks),
                ConnectionState = (CaldeRexVmConnectionState)(v.ConnectionState ?? 0),
                Notes = v.Description,
                TotalDiskCapacityBytes = v.TotalDiskCapacity,
                DatastoreUsage = ParseDatastoreUsages(v.DatastoreUsages),
                IsCdpReplica = v.IsCdpReplica,
                VirtualHardwareVersion = v.Version,
                LastProtectedDate = v.BpVm
                    .SelectMany(bpvm => bpvm.BpVmInBackups)
                    .Select(b => b.LastBackupDate)
                    .OrderByDescending(d => d)
                    .FirstOrDefault(),
                VmProtectionJobUids = v.BpVm.SelectMany(bpvm => bpvm.BpVmInBackups).Select(b => b.BpBackup.JobUid),
                BusinessViewGroupIds = v.Entity.BusinessViewGroups.Select(g => g.GroupId),
                CloudDirectorId = v.Entity.VcdTreeById.FirstOrDefault().Parent.Entity.HostId,
                VAppId = (long?)v.Entity.VcdTreeById.Select(p => p.ParentId).FirstOrDefault(),
                OrganizationId = (long?)v.Entity.VcdTreeById.FirstOrDefault().Parent.Parent.Parent.Id
            })
            .ToPageWithSelectAsync(query);
    }
}
