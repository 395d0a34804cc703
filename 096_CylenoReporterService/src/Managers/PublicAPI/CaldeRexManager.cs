/*
 * Builds the public host list as a page of CaldeRexHostInfo from the host rows whose linked entity
 * is not deleted. One database query projects each row's own columns, its entity's name and
 * reference, the first parent from the infrastructure links and its business view group ids. The
 * optional query then goes to ToPageWithSelectAsync, which returns the page.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Filter;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Public API manager for the caldeRex host list; every call opens and disposes its own context, so
/// nothing is cached between requests.
/// </summary>
public partial class CaldeRexManager : ICaldeRexManager
{
    /// <summary>
    /// A null query is passed unchanged to ToPageWithSelectAsync.
    /// </summary>
    public async Task<IPage<CaldeRexHostInfo, object>> GetHostsAsync(SortAndFindQuery? query = null)
    {
        // The result is awaited before returning, so the query finishes before the context is
        // disposed at the end of the method.
        await using var db = new ReporterDbContext();
        // The rows are read without tracking. A host with no infrastructure link gets a default
        // ParentId. A null ConnectionState or PowerState becomes enum value 0; for example, a null
        // PowerState yields (CaldeRexHostPowerState)0.
        return await db.VwEsx
            .AsNoTracking()
            .Include(e => e.Entity)
            .ThenInclude(e => e.BusinessViewGroups)
            .Where(e => e.Entity.DeleteTime == null)
            .Select(e => new CaldeRexHostInfo
            {
                HostId = e.Id,
                MoRef = e.Entity.MorefValue,
                Name = e.Entity.Name,
                ParentId = e.Entity.TechInfrastructureById
                    .Select(p => p.ParentId)
                    .FirstOrDefault(),
                ParentType = (CaldeRexObjectType?)
                    (CaldeRexObjectType)e.Entity.TechInfrastructureById
                        .Select(p => p.Parent.Type)
                        .FirstOrDefault(),
                Port = e.Port,
                ConnectionState = (CaldeRexHostConnectionState)(e.ConnectionState ?? 0),
                PowerState = (CaldeRexHostPowerState)(e.PowerState ?? 0),
                Vendor = e.Vendor,
                Model = e.Model,
                SocketCount = e.SocketCount,
                CpuPackageCount = e.CpuPackageCount,
                CpuCoreCount = e.CpuCoreCount,
                CpuModel = e.CpuModel,
                CpuMhz = e.CpuMhz,
                MemorySizeBytes = e.MemorySize,
                NicCount = e.NicCount,
                IsMaintenanceModeEnabled = e.IsMaintenanceMode,
                MemoryUsageMb = e.MemoryUsage,
                CpuUsageMhz = e.CpuUsage,
                IsVmotionEnabled = e.IsVmotionEnabled,
                ConnectionError = e.LastErrorText,
                Version = e.Version,
                BusinessViewGroupIds = e.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }
}
