/*
 * Returns one page of Cloud Director virtual machines that sit directly under a given vApp, read
 * from the reporter database after the vApp's existence is checked. Each view row is projected
 * into a CloudDirectorVmInfo, with serialized disk, IP and datastore columns turned into objects
 * by statically imported parse helpers. Sorting, filtering and paging come from the optional
 * query, applied by ToPageWithSelectAsync.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Service.DataSources.DataQueue.Context.Public;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex.ObjectModel;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using static Cyleno.Reporter.Service.Managers.PublicAPI.Helpers.MonitorXmlColumns;
using Cyleno.Reporter.Shared.Queries.PublicAPI.CaldeRex.ObjectModel;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class CloudDirectorManager : ICloudDirectorManager
    {
        /// <summary>
        /// A null query is passed through unchanged to ToPageWithSelectAsync, which decides the
        /// default paging and order.
        /// </summary>
        public async Task<IPage<CloudDirectorVmInfo, object>> GetVcdVAppVmsAsync(
            long vAppId, SortAndFindQuery? query = null)
        {
            // The context lives for this call only and is disposed asynchronously after the
            // awaited page has been built, so the query must finish before the method returns.
            await using var dbContext = new ReporterDbContext();
            // This check is awaited on the same context before the VM query runs, so it completes
            // before any VM lookup.
            await CheckVAppExistOrThrow(dbContext, vAppId);
            // Only VMs with IsVcd true and no DeleteTime are kept, and the vApp match uses the
            // parent of the VM's first tree node. The organization is taken three parents up from
            // that node. A null PowerState or ConnectionState becomes enum value 0.
            // LastProtectedDate is the newest LastBackupDate across all backups, or the default
            // when there are none.
            return await dbContext.VwVirtualMachines
                .Include(v => v.Entity)
                .ThenInclude(e => e.BusinessViewGroups)
                .AsNoTracking()
                .Where(v => v.IsVcd == true)
                .Where(v => v.Entity.DeleteTime == null)
                .Where(v => v.Entity.VcdTreeById.FirstOrDefault()!.Parent!.Entity!.Id == vAppId)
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
                    LastProtectedDate = v.BpVm.SelectMany(bpvm => bpvm.BpVmInBackups).Select(b => b.LastBackupDate).OrderByDescending(d => d).FirstOrDefault(),
                    VmProtectionJobUids = v.BpVm.SelectMany(bpvm => bpvm.BpVmInBackups).Select(b => b.BpBackup.JobUid),
                    BusinessViewGroupIds = v.Entity.BusinessViewGroups.Select(g => g.GroupId),
                    CloudDirectorId = v.Entity.VcdTreeById.FirstOrDefault()!.Parent!.Entity!.HostId,
                    VAppId = (long?)v.Entity.VcdTreeById.Select(p => p.ParentId).FirstOrDefault(),
                    OrganizationId = (long?)v.Entity.VcdTreeById.FirstOrDefault()!.Parent!.Parent!.Parent!.Id
                }).ToPageWithSelectAsync(query);
        }
    }
}
