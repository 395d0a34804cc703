using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The members of ICaldeRexManager that no piece holds, written as the host and VM pieces read the monitor's
/// vSphere tables: live objects only (no DeleteTime), the parent from the object's first TechInfrastructure row.
/// </summary>
public partial class CaldeRexManager
{
    public async Task<IPage<CaldeRexObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // Hyper-V objects share the TechInfrastructure tree; the object types tell the two apart.
        var caldeRexTypes = Enum.GetValues<CaldeRexObjectType>().Select(t => (short)t).ToArray();
        // Objects are kept when they sit in the tree as a child or as a parent, so roots are
        // listed with a null parent. The casts to nullable make a missing TechInfrastructure row
        // give null rather than 0. No order is given, so the database decides which row counts as
        // first.
        return await db.Entity.AsNoTracking()
            .Where(e => e.DeleteTime == null && caldeRexTypes.Contains(e.Type) && (e.TechInfrastructureById.Any() || e.TechInfrastructureByParentId.Any()))
            .Select(e => new CaldeRexObjectRelationsInfo
            {
                ObjectId = e.Id,
                ObjectName = e.Name,
                ObjectType = (CaldeRexObjectType)e.Type,
                ParentId = e.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentName = e.TechInfrastructureById.Select(p => p.Parent.Name).FirstOrDefault(),
                ParentType = e.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<VCenterServerInfo, object>> GetVirtualCentersAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // A null ConnectionState maps to the enum's 0 value. CloudDirectorId comes from the first
        // link and is null when there is none.
        return await db.CaldeRexVirtualCenters.AsNoTracking()
            .Where(vc => vc.Entity.DeleteTime == null)
            .Select(vc => new VCenterServerInfo
            {
                VCenterServerId = vc.Id,
                Name = vc.Entity.Name,
                ConnectionState = (VCenterConnectionState)(vc.ConnectionState ?? 0),
                Port = vc.Port,
                ConnectionError = vc.LastErrorText,
                ProductName = vc.FullName,
                Version = vc.Version,
                OsType = vc.OsType,
                CloudDirectorId = vc.Entity.VcdLinkByVcId.Select(l => (long?)l.VcdId).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CaldeRexHostClusterInfo, object>> GetHostClustersAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // Live means the cluster's Entity has no DeleteTime. Parent id and type come from the
        // first TechInfrastructure row and are null when there is none.
        return await db.VwClusters.AsNoTracking()
            .Where(c => c.Entity.DeleteTime == null)
            .Select(c => new CaldeRexHostClusterInfo
            {
                HostClusterId = c.Id,
                MoRef = c.Entity.MorefValue,
                Name = c.Entity.Name,
                ParentId = c.Entity.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = c.Entity.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
                IsDasEnabled = c.IsDasEnabled,
                IsDrsEnabled = c.IsDrsEnabled,
                CpuTotalMhz = c.CpuTotal,
                TotalMemoryBytes = c.MemTotal,
                CpuCoreCount = c.CpuCoreCount,
                HostCount = c.HostCount,
                BusinessViewGroupIds = c.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CaldeRexDatastoreInfo, object>> GetDatastoresAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // A null Type or AccessibleState maps to the enum's 0 value. Capacity and free space are
        // copied unconverted.
        return await db.VwDatastores.AsNoTracking()
            .Where(d => d.Entity.DeleteTime == null)
            .Select(d => new CaldeRexDatastoreInfo
            {
                DatastoreId = d.Id,
                MoRef = d.Entity.MorefValue,
                Name = d.Entity.Name,
                ParentId = d.Entity.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = d.Entity.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
                Type = (CaldeRexDatastoreType)(d.Type ?? 0),
                ConnectionState = (DatastoreConnectionState)(d.AccessibleState ?? 0),
                Path = d.Location,
                CapacityBytes = d.Capacity,
                FreeSpaceBytes = d.FreeSpace,
                VmCount = d.VmCount,
                HostCount = d.HostCount,
                BusinessViewGroupIds = d.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// A null host id drops the host filter, so this returns the sensors of every live host.
    /// </summary>
    public Task<IPage<CaldeRexHostSensorInfo, object>> GetAllHostSensorsAsync(SortAndFindQuery? query = null) =>
        GetHostSensorsAsync(null, query);

    /// <summary>An unknown host gives an empty page (the controller does not check the host).</summary>
    public Task<IPage<CaldeRexHostSensorInfo, object>> GetHostSensorsByHostAsync(long hostId, SortAndFindQuery? query = null) =>
        GetHostSensorsAsync(hostId, query);

    private static async Task<IPage<CaldeRexHostSensorInfo, object>> GetHostSensorsAsync(long? hostId, SortAndFindQuery? query)
    {
        await using var db = new ReporterDbContext();
        // Sensors of hosts whose entity has a DeleteTime are excluded. The host filter compares
        // EntityId, which is also the HostId returned. A null reading stays null; any other
        // reading is converted to text.
        return await db.VwEsxSensors.AsNoTracking()
            .Where(s => s.Esx.Entity.DeleteTime == null && (hostId == null || s.EntityId == hostId))
            .Select(s => new CaldeRexHostSensorInfo
            {
                HostId = s.EntityId,
                Name = s.Name,
                Type = s.Type,
                State = (CaldeRexHostSensorState)s.State,
                Reading = s.Reading == null ? null : s.Reading.Value.ToString(),
                Details = s.Details,
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CaldeRexResourcePoolInfo, object>> GetResourcePoolsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // Columns are copied unconverted. Memory reservation and limit go to Mb fields, while
        // usage and unreserved go to byte fields. A null MemSharesLevel maps to the enum's 0
        // value.
        return await db.VwResourcePools.AsNoTracking()
            .Where(r => r.Entity.DeleteTime == null)
            .Select(r => new CaldeRexResourcePoolInfo
            {
                ResourcePoolId = r.Id,
                MoRef = r.Entity.MorefValue,
                Name = r.Entity.Name,
                ParentId = r.Entity.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = r.Entity.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
                CpuReservationMhz = r.CpuReservation,
                IsCpuExpandable = r.IsCpuExpandable,
                CpuLimitMhz = r.CpuLimit,
                CpuShares = r.CpuShares,
                CpuUsageMhz = r.CpuUsage,
                MemoryReservationMb = r.MemReservation,
                MemorySharesLevel = (MemorySharesLevel)(r.MemSharesLevel ?? 0),
                IsMemoryExpandable = r.IsMemExpandable,
                MemoryLimitMb = r.MemLimit,
                MemoryShares = r.MemShares,
                MemoryUsageBytes = r.MemUsage,
                CpuUnreservedMhz = r.CpuUnreserved,
                MemoryUnreservedBytes = r.MemUnreserved,
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CaldeRexDatastoreClusterInfo, object>> GetDatastoreClustersAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // Null DatastoresType and AutomationLevel map to their enums' 0 values. Thresholds are
        // copied as stored.
        return await db.VwDatastoreClusters.AsNoTracking()
            .Where(c => c.Entity.DeleteTime == null)
            .Select(c => new CaldeRexDatastoreClusterInfo
            {
                DatastoreClusterId = c.Id,
                MoRef = c.Entity.MorefValue,
                Name = c.Entity.Name,
                ParentId = c.Entity.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = c.Entity.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
                CapacityBytes = c.CapacityBytes,
                FreeSpaceBytes = c.FreeSpaceBytes,
                LargestDatastoreFreeSpaceBytes = c.DsLargestFreeSpaceBytes,
                DatastoresType = (CaldeRexDatastoreType)(c.DatastoresType ?? 0),
                IoMetricsEnabled = c.IoMetricsEnabled,
                StorageDrsEnabled = c.StorageDrsEnabled,
                DrsAutomationLevel = (CaldeRexDrsAutomationLevel)(c.AutomationLevel ?? 0),
                UsedSpaceThresholdPercentage = c.UsedSpaceThreshold,
                IoLatencyThresholdMs = c.IoLatencyThreshold,
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CaldeRexVAppInfo, object>> GetVAppsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // A null PowerState maps to the enum's 0 value. The units follow the same Mhz, Mb and byte
        // split as resource pools.
        return await db.VwVirtualApps.AsNoTracking()
            .Where(a => a.Entity.DeleteTime == null)
            .Select(a => new CaldeRexVAppInfo
            {
                VAppId = a.Id,
                MoRef = a.Entity.MorefValue,
                Name = a.Entity.Name,
                ParentId = a.Entity.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = a.Entity.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
                ProductName = a.ProductName,
                ProductVersion = a.ProductVersion,
                ProductVendor = a.ProductVendor,
                PowerState = (VAppPowerState)(a.PowerState ?? 0),
                CpuReservationMhz = a.CpuReservation,
                CpuUnreservedMhz = a.CpuUnreserved,
                IsCpuExpandable = a.IsCpuExpandable,
                CpuLimitMhz = a.CpuLimit,
                CpuShares = a.CpuShares,
                CpuUsageMhz = a.CpuUsage,
                MemoryReservationMb = a.MemReservation,
                MemoryUnreservedBytes = a.MemUnreserved,
                IsMemoryExpandable = a.IsMemExpandable,
                MemoryLimitMb = a.MemLimit,
                MemoryShares = a.MemShares,
                MemoryUsageBytes = a.MemUsage,
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CaldeRexHostAndClusterFolderInfo, object>> GetHostAndClusterFoldersAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // Folders have no table of their own. They are entities of type HostAndClusterFolder, with
        // the parent taken from the first TechInfrastructure row.
        return await db.Entity.AsNoTracking()
            .Where(e => e.DeleteTime == null && e.Type == (short)CaldeRexObjectType.HostAndClusterFolder)
            .Select(e => new CaldeRexHostAndClusterFolderInfo
            {
                FolderId = e.Id,
                Name = e.Name,
                MoRef = e.MorefValue,
                ParentId = e.TechInfrastructureById.Select(p => (long?)p.ParentId).FirstOrDefault(),
                ParentType = e.TechInfrastructureById.Select(p => (CaldeRexObjectType?)p.Parent.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }
}
