using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using static Cyleno.Reporter.Service.Managers.PublicAPI.Helpers.MonitorXmlColumns;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The members of ICloudDirectorManager that no piece holds, read as the VM pieces read the monitor's vCloud tables:
/// live objects only, the Cloud Director of an object is its entity's host, and the tree runs organization,
/// organization VDC, vApp, VM (VcdTree).
/// </summary>
public partial class CloudDirectorManager
{
    /// <summary>
    /// Only live entities that appear in VcdTree, as a child or as a parent, are listed. The parent
    /// comes from the entity's first VcdTree row, so an organization at the top of the tree gets a
    /// null ParentId, ParentName and ParentType. The parent itself is not checked for DeleteTime.
    /// </summary>
    public async Task<IPage<CloudDirectorObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery? query = null)
    {
        // Each call opens its own context and disposes it once the page is built. AsNoTracking
        // fits because nothing is written back.
        await using var db = new ReporterDbContext();
        return await db.Entity.AsNoTracking()
            .Where(e => e.DeleteTime == null && (e.VcdTreeById.Any() || e.VcdTreeByParentId.Any()))
            .Select(e => new CloudDirectorObjectRelationsInfo
            {
                ObjectId = e.Id,
                ObjectName = e.Name,
                ObjectType = (CloudDirectorObjectType)e.Type,
                ParentId = e.VcdTreeById.Select(t => (long?)t.ParentId).FirstOrDefault(),
                ParentName = e.VcdTreeById.Select(t => t.ParentEntity.Name).FirstOrDefault(),
                ParentType = e.VcdTreeById.Select(t => (CloudDirectorObjectType?)t.ParentEntity.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// OrganizationVdcIds keeps only child rows whose entity is a live OrganizationVdc, so deleted
    /// VDCs and children of other types are left out.
    /// </summary>
    public async Task<IPage<OrganizationInfo, object>> GetVcdOrganizationsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.VcdOrganization.AsNoTracking()
            .Where(o => o.Entity.DeleteTime == null)
            .Select(o => new OrganizationInfo
            {
                OrganizationId = o.Id,
                Href = o.Href,
                Name = o.Entity.Name,
                IsEnabled = o.IsEnabled,
                NumberOfCatalogs = o.NumberOfCatalogs,
                CloudDirectorId = o.Entity.HostId,
                OrganizationVdcIds = o.Entity.VcdTreeByParentId
                    .Where(t => t.Entity.Type == (short)CloudDirectorObjectType.OrganizationVdc && t.Entity.DeleteTime == null)
                    .Select(t => t.Id),
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<OrganizationVdcInfo, object>> GetVcdOrganizationVdcsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        // The rows are read into memory before paging because ParseNetworkPool runs in memory on
        // the raw NetworkPool column. The column rides alongside the info in an anonymous object
        // until it is parsed. A null AllocationModel is reported as the enum's 0 value.
        var vdcs = await db.VcdOrganizationVdc.AsNoTracking()
            .Where(v => v.Entity.DeleteTime == null)
            .Select(v => new
            {
                Info = new OrganizationVdcInfo
                {
                    OrganizationVdcId = v.Id,
                    Href = v.Href,
                    Name = v.Entity.Name,
                    AllocationModel = (OrganizationVdcAllocationModel)(v.AllocationModel ?? 0),
                    CpuAllocationMhz = v.CpuAllocationMhz,
                    CpuLimitMhz = v.CpuLimitMhz,
                    CpuUsedMhz = v.CpuUsedMhz,
                    MemoryAllocationMb = v.MemoryAllocationMb,
                    MemoryLimitMb = v.MemoryLimitMb,
                    MemoryUsedMb = v.MemoryUsedMb,
                    StorageAllocationMb = v.StorageAllocationMb,
                    StorageLimitMb = v.StorageLimitMb,
                    StorageUsedMb = v.StorageUsedMb,
                    CloudDirectorId = v.Entity.HostId,
                    OrganizationId = v.Entity.VcdTreeById.Select(t => (long?)t.ParentId).FirstOrDefault(),
                    // The provider VDC is named by its moref on the same Cloud Director.
                    ProviderVdcId = db.VcdProviderVdc
                        .Where(p => p.Entity.MorefValue == v.ProviderVdcMorefValue && p.Entity.HostId == v.Entity.HostId)
                        .Select(p => (long?)p.Id).FirstOrDefault(),
                },
                v.NetworkPool,
            })
            .ToListAsync();
        // NetworkPool has to be set before the page is built, since sorting or filtering on it
        // happens in that same step.
        foreach (var vdc in vdcs)
            vdc.Info.NetworkPool = ParseNetworkPool(vdc.NetworkPool);
        // Sorting, filtering and paging run here over the list in memory, so every live
        // organization VDC is read from the database on each call.
        return await vdcs.Select(v => v.Info).AsQueryable().ToPageWithSelectAsync(query);
    }

    public async Task<IPage<ProviderVdcInfo, object>> GetVcdProviderVdcsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.VcdProviderVdc.AsNoTracking()
            .Where(p => p.Entity.DeleteTime == null)
            .Select(p => new ProviderVdcInfo
            {
                ProviderVdcId = p.Id,
                Href = p.Href,
                Name = p.Entity.Name,
                CpuAllocationMhz = p.CpuAllocationMhz,
                CpuLimitMhz = p.CpuLimitMhz,
                CpuUsedMhz = p.CpuUsedMhz,
                MemoryAllocationMb = p.MemoryAllocationMb,
                MemoryLimitMb = p.MemoryLimitMb,
                MemoryUsedMb = p.MemoryUsedMb,
                StorageAllocationMb = p.StorageAllocationMb,
                StorageLimitMb = p.StorageLimitMb,
                StorageUsedMb = p.StorageUsedMb,
                CloudDirectorId = p.Entity.HostId,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Datastores get no DeleteTime filter. Sizes are stored in MB and returned in bytes: mb is
    /// 1,048,576, so a CapacityMb of 3 gives 3,145,728 bytes. The constant is long, so the product
    /// is computed in 64 bits. The vCenter is found in VwVcVcdLink by the same Cloud Director and
    /// the datastore's VcHref. With no match, VCenterServerId gets the default value of VcId.
    /// </summary>
    public async Task<IPage<CloudDirectorDatastoreInfo, object>> GetVcdDatastoresAsync(SortAndFindQuery? query = null)
    {
        const long mb = 1024 * 1024;
        await using var db = new ReporterDbContext();
        return await db.VcdVcDatastore.AsNoTracking()
            .Select(d => new CloudDirectorDatastoreInfo
            {
                DatastoreId = d.Id,
                CloudDirectorId = d.HostId,
                VCenterServerId = db.VwVcVcdLink.Where(l => l.VcdId == d.HostId && l.VcHref == d.VcHref).Select(l => l.VcId).FirstOrDefault(),
                Href = d.Href,
                Name = d.Name,
                Type = d.Type,
                CapacityBytes = d.CapacityMb * mb,
                UsedBytes = d.UsedMb * mb,
                ProvisionedBytes = d.ProvisionedMb * mb,
                RequestedBytes = d.RequestedMb * mb,
                ProviderVdcCount = d.ProviderVdcCount,
                ProviderVdcs = d.VcdProviderDsRelations.Select(r => new ProviderVdc { ProviderVdcId = r.ProviderId, Name = r.VcdProviderVdc.Entity.Name }),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// OrganizationVdcId is the vApp's VcdTree parent, and OrganizationId is that parent's own
    /// parent, following organization, organization VDC, vApp. A vApp with no tree row gets null
    /// for both.
    /// </summary>
    public async Task<IPage<CloudDirectorVAppInfo, object>> GetVcdVAppsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.VcdVirtualApp.AsNoTracking()
            .Where(a => a.Entity.DeleteTime == null)
            .Select(a => new CloudDirectorVAppInfo
            {
                VAppId = a.Id,
                Href = a.Href,
                Name = a.Entity.Name,
                CpuAllocationMhz = a.CpuAllocationMhz,
                MemoryAllocationMb = a.MemoryAllocationMb,
                StorageKb = a.StorageKb,
                LeaseExpirationDate = a.AutoDeleteTime,
                PowerState = (VAppPowerState)(a.PowerState ?? 0),
                IsExpired = a.IsExpired,
                AutoUndeployTime = a.AutoUndeployTime,
                CloudDirectorId = a.Entity.HostId,
                OrganizationVdcId = a.Entity.VcdTreeById.Select(t => (long?)t.ParentId).FirstOrDefault(),
                OrganizationId = a.Entity.VcdTreeById.Select(t => (long?)t.Parent.ParentId).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// A null ConnectionState is reported as the enum's 0 value.
    /// </summary>
    public async Task<IPage<CloudDirectorInfo, object>> GetCloudDirectorsAsync(SortAndFindQuery? query = null)
    {
        await using var db = new ReporterDbContext();
        return await db.VcdVcloudDirector.AsNoTracking()
            .Where(c => c.Entity.DeleteTime == null)
            .Select(c => new CloudDirectorInfo
            {
                CloudDirectorServerId = c.Id,
                Name = c.Entity.Name,
                ConnectionState = (CloudDirectorConnectionState)(c.ConnectionState ?? 0),
                ConnectionError = c.LastErrorText,
                Version = c.Version,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// This applies the same live-only rule as GetVcdVAppsAsync. A vApp listed there passes, and a
    /// deleted one gives ObjectNotFoundException.
    /// </summary>
    private static async Task CheckVAppExistOrThrow(ReporterDbContext dbContext, long vAppId)
    {
        if (!await dbContext.VcdVirtualApp.AnyAsync(a => a.Id == vAppId && a.Entity.DeleteTime == null))
            throw new ObjectNotFoundException(typeof(CloudDirectorVAppInfo), vAppId);
    }
}
