using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using static Cyleno.Reporter.Service.Managers.PublicAPI.Helpers.MonitorXmlColumns;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The public API's Hyper-V inventory (no file of the tree holds this class), read from the monitor's Hv* tables
/// as the vSphere manager reads its Vw* tables: live objects only (no DeleteTime), the parent from the object's
/// first TechInfrastructure row, the owning server (cluster, SCVMM server, file server) from the entity's host.
/// </summary>
public class HyperVManager : IHyperVManager
{
    /// <summary>
    /// The type filter is built from every value of HyperVObjectType, so a new enum member brings
    /// its entities into this list. The parent comes from the first TechInfrastructure row, and
    /// with no row all three parent fields are null.
    /// </summary>
    public async Task<IPage<HyperVObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        var hyperVTypes = Enum.GetValues<HyperVObjectType>().Select(t => (short)t).ToArray();
        return await db.Entity.AsNoTracking()
            .Where(e => e.DeleteTime == null && hyperVTypes.Contains(e.Type))
            .Select(e => new HyperVObjectRelationsInfo
            {
                ObjectId = e.Id,
                ObjectName = e.Name,
                ObjectType = (HyperVObjectType)e.Type,
                ParentId = e.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentName = e.TechInfrastructureById.Select(p => p.Parent.Name).FirstOrDefault(),
                ParentType = e.TechInfrastructureById.Select(p => (HyperVObjectType?)p.Parent.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// LastProtectedDate is the latest LastBackupDate over every backup of every BpVm of the VM.
    /// The cast to DateTime? lets Max yield null for a VM that has no backups. A null PowerState is
    /// reported as the enum's 0 value.
    /// </summary>
    public async Task<IPage<HyperVVmInfo, object>> GetVmsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvVirtualMachine.AsNoTracking()
            .Where(vm => vm.Entity.DeleteTime == null)
            .Select(vm => new HyperVVmInfo
            {
                VmId = vm.Id,
                Guid = vm.Guid,
                Name = vm.Entity.Name,
                PowerState = (HyperVVmPowerState)(vm.PowerState ?? 0),
                CpuCount = vm.CpuCount,
                TotalDatastoreCommittedBytes = vm.TotalDatastoreCommitted,
                TotalDatastoreUncommitedBytes = vm.TotalDatastoreUncommitted,
                GuestDisks = ParseGuestDisks(vm.GuestDisks),
                IpAddresses = ParseGuestIpAddresses(vm.IpAddress),
                GuestOs = vm.GuestOs,
                IsReplica = vm.IsReplica,
                SnapshotFolder = vm.SnapshotFolder,
                CreationTime = vm.CreationTime,
                HostId = vm.ServerId,
                DnsName = vm.DnsName,
                DynamicMemoryEnabled = vm.DynMemEnabled,
                AssignedMemoryMb = vm.AssignedMemory,
                UptimeMs = vm.OnTimeInMs,
                VmAssignedMemoryMb = vm.VmAssignedMemory,
                IntegrationServices = ParseIntegrationServices(vm.IntegrationServices),
                CpuMhz = vm.CpuMhz,
                MemoryReservationMb = vm.MemReservation,
                MemoryLimitMb = vm.MemLimit,
                IsShielded = vm.IsShielded,
                LastProtectedDate = vm.BpVms.SelectMany(b => b.BpVmInBackups).Max(b => (DateTime?)b.LastBackupDate),
                BusinessViewGroupIds = vm.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// ScvmmServerId is set only when the cluster's host entity is an SCVMM server. A cluster whose
    /// host is of any other type gets null.
    /// </summary>
    public async Task<IPage<HyperVClusterInfo, object>> GetClustersAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvCluster.AsNoTracking()
            .Where(c => c.Entity.DeleteTime == null)
            .Select(c => new HyperVClusterInfo
            {
                HostClusterId = c.Id,
                Name = c.Entity.Name,
                ScvmmServerId = c.Entity.Host.Type == (short)HyperVObjectType.ScvmmServer ? c.Entity.HostId : null,
                ConnectionError = c.LastErrorText,
                ConnectionState = (HyperVConnectionState)(c.ConnectionState ?? 0),
                BusinessViewGroupIds = c.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// ClusterId is the CSV disk's entity host, not a column of the disk row.
    /// </summary>
    public async Task<IPage<HyperVCsvInfo, object>> GetCsvDisksAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvCsvDisk.AsNoTracking()
            .Where(d => d.Entity.DeleteTime == null)
            .Select(d => new HyperVCsvInfo
            {
                CsvDiskId = d.Id,
                ClusterId = d.Entity.HostId,
                Name = d.Entity.Name,
                CapacityMb = d.Capacity,
                FreeSpaceMb = d.FreeSpace,
                ProvisionedMb = d.ProvisionedMb,
                Path = d.Path,
                BusinessViewGroupIds = d.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Parent id and type come from the first TechInfrastructure row. Unlike in GetHostsAsync, both
    /// are projected as non-nullable values.
    /// </summary>
    public async Task<IPage<HyperVHostGroupInfo, object>> GetHostGroupsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvHostGroup.AsNoTracking()
            .Where(g => g.Entity.DeleteTime == null)
            .Select(g => new HyperVHostGroupInfo
            {
                HostGroupId = g.Id,
                Name = g.Entity.Name,
                ParentId = g.Entity.TechInfrastructureById.Select(p => p.ParentId).FirstOrDefault(),
                ParentType = g.Entity.TechInfrastructureById.Select(p => (HyperVObjectType)p.Parent.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// ParentId is cast to nullable, so a host with no TechInfrastructure row gets a null parent,
    /// while ParentType is not nullable. Null connection and power states are reported as the
    /// enums' 0 values.
    /// </summary>
    public async Task<IPage<HyperVHostInfo, object>> GetHostsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvHost.AsNoTracking()
            .Where(h => h.Entity.DeleteTime == null)
            .Select(h => new HyperVHostInfo
            {
                HostId = h.Id,
                Name = h.Entity.Name,
                ConnectionError = h.LastErrorText,
                ConnectionState = (HyperVConnectionState)(h.ConnectionState ?? 0),
                PowerState = (HyperVHostPowerState)(h.PowerState ?? 0),
                MemorySizeBytes = h.MemorySize,
                CpuCount = h.CpuCount,
                CpuFrequencyMhz = h.CpuFrequency,
                CpuModel = h.CpuName,
                SocketCount = h.SocketCount,
                MemoryReserveMb = h.MemoryReserveMb,
                Version = h.OsVersion,
                ParentId = h.Entity.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = h.Entity.TechInfrastructureById.Select(p => (HyperVObjectType)p.Parent.Type).FirstOrDefault(),
                BusinessViewGroupIds = h.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// HostId comes from the disk's ServerId column rather than from its entity's host, as it does
    /// for CSV disks.
    /// </summary>
    public async Task<IPage<HyperVPhysicalDiskInfo, object>> GetPhysicalDisksAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvPhysicalDisk.AsNoTracking()
            .Where(d => d.Entity.DeleteTime == null)
            .Select(d => new HyperVPhysicalDiskInfo
            {
                PhysicalDiskId = d.Id,
                CapacityBytes = d.Capacity,
                FreeSpaceBytes = d.FreeSpace,
                HostId = d.ServerId,
                ProvisionedBytes = d.ProvisionedBytes,
                Path = d.Path,
                Name = d.Entity.Name,
                BusinessViewGroupIds = d.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<HyperVScVmmServerInfo, object>> GetScVmmServersAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvScVmmServer.AsNoTracking()
            .Where(s => s.Entity.DeleteTime == null)
            .Select(s => new HyperVScVmmServerInfo
            {
                ScvmmServerId = s.Id,
                Name = s.Entity.Name,
                Port = s.Port,
                ConnectionError = s.LastErrorText,
                ConnectionState = (HyperVConnectionState)(s.ConnectionState ?? 0),
                Version = s.Version,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>File servers have no table of their own: they are the entities of that type.</summary>
    public async Task<IPage<HyperVFileServerInfo, object>> GetFileServersAsync(SortAndFindQuery? query = null)
    {
        // Only live entities of type FileServer are listed. The parent is projected as
        // non-nullable, as for host groups.
        await using var db = new ReporterDbContext();
        return await db.Entity.AsNoTracking()
            .Where(e => e.DeleteTime == null && e.Type == (short)HyperVObjectType.FileServer)
            .Select(e => new HyperVFileServerInfo
            {
                FileServerId = e.Id,
                Name = e.Name,
                ParentId = e.TechInfrastructureById.Select(p => p.ParentId).FirstOrDefault(),
                ParentType = e.TechInfrastructureById.Select(p => (HyperVObjectType)p.Parent.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// A share whose entity has no host reports a FileServerId of 0 rather than null.
    /// </summary>
    public async Task<IPage<HyperVFileShareInfo, object>> GetFileSharesAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.HvShare.AsNoTracking()
            .Where(s => s.Entity.DeleteTime == null)
            .Select(s => new HyperVFileShareInfo
            {
                FileShareId = s.Id,
                Name = s.Entity.Name,
                FileServerId = s.Entity.HostId ?? 0,
                IsHa = s.IsHa,
                CapacityBytes = s.Capacity,
                FreeSpaceBytes = s.FreeSpace,
                ProvisionedBytes = s.ProvisionedBytes,
                BusinessViewGroupIds = s.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }
}
