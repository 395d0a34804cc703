/*
 * Builds one page of the monitored virtual machines that have not been deleted. Each VM row is
 * projected into a CaldeRexVmInfo with its first parent link, its power and connection states, its
 * disk, address and datastore values (turned into lists by parse helpers imported statically from
 * MonitorXmlColumns), and its backup history. The projected query is then handed to the shared
 * sort-and-find paging extension.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using static Cyleno.Reporter.Service.Managers.PublicAPI.Helpers.MonitorXmlColumns;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Sort;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class CaldeRexManager
    : ICaldeRexManager
{
    /// <summary>
    /// Returns one page of the caldeRex VMs whose entity has no delete time. The projection is built
    /// as a query, and only the page chosen by the request is materialized.
    /// </summary>
    public async Task<IPage<CaldeRexVmInfo, object>> GetVmsAsync(
        SortAndFindQuery? query = null)
    {
        // A new context is created for each call and disposed when the method returns, so the page
        // has to be fully read before then; this is why the result is awaited inside this scope.
        await using ReporterDbContext dbContext = new();

        // Cast to a nullable type, ParentId and ParentType come out as null for a VM with no
        // parent link, rather than as 0. A null power or connection state becomes enum value 0.
        // LastProtectedDate is the latest backup date across all backups of the VM, or the default
        // value when it has none. Job UIDs that are null are left out.
        IQueryable<CaldeRexVmInfo> vmQuery = dbContext.VwVirtualMachines
            .AsNoTracking()
            .Include(v => v.Entity)
            .ThenInclude(e => e.BusinessViewGroups)
            .Where(v => v.Entity.DeleteTime == null)
            .Select(vm => new CaldeRexVmInfo
            {
                VmId = vm.Id,
                MoRef = vm.Entity.MorefValue,
                ParentId = (long?)vm.Entity.TechInfrastructureById.Select(p => p.ParentId).FirstOrDefault(),
                ParentType = (CaldeRexObjectType?)vm.Entity.TechInfrastructureById
                    .Select(p => p.Parent.Type)
                    .FirstOrDefault(),
                Name = vm.Entity.Name,
                PowerState = (CaldeRexVmPowerState)(vm.PowerState ?? 0),
                CpuCount = vm.CpuCount,
                GuestDnsName = vm.GuestHostname,
                MemorySizeMb = vm.MemorySize,
                GuestDisks = ParseGuestDisks(vm.GuestDisks),
                GuestIpAddresses = ParseGuestIpAddresses(vm.GuestIp),
                GuestOs = vm.GuestOs,
                IsReplica = vm.IsReplica,
                VirtualDisks = ParseVirtualDisks(vm.VirtualDisks),
                ConnectionState = (CaldeRexVmConnectionState)(vm.ConnectionState ?? 0),
                Notes = vm.Description,
                TotalDiskCapacityBytes = vm.TotalDiskCapacity,
                VirtualDiskCount = vm.VirtualDiskCount,
                DatastoreUsage = ParseDatastoreUsages(vm.DatastoreUsages),
                IsCdpReplica = vm.IsCdpReplica,
                VirtualHardwareVersion = vm.Version,
                LastProtectedDate = vm.BpVm.SelectMany(bpvm => bpvm.BpVmInBackups)
                    .Select(b => b.LastBackupDate)
                    .OrderByDescending(d => d)
                    .FirstOrDefault(),
                VmProtectionJobUids = vm.BpVm.SelectMany(bpvm => bpvm.BpVmInBackups)
                    .Select(b => b.BpBackup.JobUid)
                    .Where(guid => guid != null),
                BusinessViewGroupIds = vm.Entity.BusinessViewGroups.Select(b => b.GroupId)
            });

        // Applies the request's sort, find and page settings to the projection before it runs.
        return await vmQuery.ToPageWithSelectAsync(query);
    }
}
