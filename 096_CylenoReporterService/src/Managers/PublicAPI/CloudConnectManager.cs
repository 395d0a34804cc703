/*
 * Serves read-only paged lists of cloud gateways, gateway pools, tenants and tenant quotas from
 * ReporterDbContext, and leaves out soft-deleted rows, meaning those whose Entity.DeleteTime is
 * set. Each public method opens and disposes its own context, so no state is shared between calls.
 * Each method filters, projects the rows into an info object and hands the query to
 * ToPageWithSelectAsync, which applies the optional SortAndFindQuery. Stored integer codes are
 * turned into enums by two private switch helpers. The single-tenant quota method first confirms
 * that the tenant exists.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// The class has no fields, so one instance can serve concurrent calls, since each call uses
    /// its own context.
    /// </summary>
    public class CloudConnectManager : ICloudConnectManager
    {
        public async Task<IPage<CloudGatewayInfo, object>> GetCloudGatewaysAsync(SortAndFindQuery? query = null)
        {
            // The paging call is awaited before returning, so the query runs before `await using`
            // disposes the context at method exit.
            await using var context = new ReporterDbContext();

            // Enabled is the inverse of the stored Disabled flag. State is mapped by
            // CalculateCloudGatewayState in the final projection; for example, a stored 4 becomes
            // Available and null becomes Unknown.
            return await context.BpCloudGateway
                .AsNoTracking()
                .Where(g => g.Entity.DeleteTime == null)
                .Select(g => new CloudGatewayInfo()
                {
                    CloudGatewayId             = g.Id,
                    CloudGatewayUidInVbr       = g.Uid,
                    Name                       = g.Entity.Name!,
                    BackupServerId             = g.BpServerId!,
                    GatewayPoolId              = g.BpCloudGatewayPool!.Id,
                    Enabled                    = !g.Disabled!,
                    Port                       = g.Port!,
                    Ip                         = g.Ip,
                    State                      = CalculateCloudGatewayState(g.State),
                    UpgradeRequired            = g.Isoutofdate!
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Lists gateway pools in the same way as GetCloudGatewaysAsync, each with a count of its
        /// linked gateways.
        /// </summary>
        public async Task<IPage<CloudGatewayPoolInfo, object>> GetCloudGatewayPoolsAsync(SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();

            // GatewayCount counts every gateway row linked to the pool through BpCloudGateways.
            // Unlike the outer query, it applies no DeleteTime filter to those rows.
            return await context.BpCloudGatewayPool
                .AsNoTracking()
                .Where(g => g.Entity.DeleteTime == null)
                .Select(p => new CloudGatewayPoolInfo()
                {
                    CloudGatewayPoolId = p.Id,
                    CloudGatewayPoolUidInVbr = p.Uid,
                    Name = p.Entity.Name!,
                    BackupServerId = p.BpServerId!,
                    Description = p.Description,
                    GatewayCount   = p.BpCloudGateways.Count,
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Type comes from CalculateTenantType; for example, a stored 3 becomes Tivoli.
        /// </summary>
        public async Task<IPage<TenantInfo, object>> GetCloudTenantsAsync(SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();

            // TenantContractExpirationDate is copied from Expiration as is, with no conversion.
            return await context.BpTenantCloud
                .AsNoTracking()
                .Include(t => t.Entity)
                .Where(t => t.Entity.DeleteTime == null)
                .Select(t => new TenantInfo()
                {
                    TenantId = t.Id,
                    TenantUidInVbr = t.Uid,
                    BackupServerId = t.BpServerId!,
                    Name = t.Entity.Name!,
                    Type = CalculateTenantType(t.Type),
                    TenantContractExpirationDate = t.Expiration
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Lists quotas across all tenants. Quota, VM, server and workstation figures are taken
        /// from the Latest* columns of each repository row.
        /// </summary>
        public async Task<IPage<TenantQuotasInfo, object>> GetAllCloudTenantQuotasAsync(SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();

            // Two filters apply here: the quota row must not be deleted, and neither may its
            // owning tenant. A live quota under a deleted tenant is therefore left out.
            return await context.BpTenantRepository
                .AsNoTracking()
                .Include(q => q.Entity)
                .Include(q => q.BpTenantCloud).ThenInclude(c => c.Entity)
                .Where(q => q.Entity.DeleteTime == null)
                .Where(q => q.BpTenantCloud.Entity.DeleteTime == null)
                .Select(q => new TenantQuotasInfo()
                {
                    TenantQuotaId = q.Id,
                    TenantQuotaUidInVbr = q.Uid,
                    TenantId = q.BpTenantCloud.Id,
                    BackupServerId = q.BpServerId!,
                    QuotaMb = q.LatestQuota,
                    UsedQuotaMb = q.LatestUsedQuota,
                    ProtectedVmsCount = q.LatestVmsCount,
                    LastBackupActivityTime = q.LatestLastActive,
                    ServersCount = q.LatestServerCount,
                    WorkstationsCount = q.LatestWorkstationCount
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Returns the quotas of one tenant, paged like GetAllCloudTenantQuotasAsync.
        /// </summary>
        public async Task<IPage<TenantQuotasInfo, object>> GetCloudTenantQuotasAsync(long tenantId, SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();

            // Looks up the tenant with the same DeleteTime rule as GetCloudTenantsAsync, so a
            // deleted tenant counts as missing.
            var tenant = await context.BpTenantCloud
                .AsNoTracking()
                .Include(t => t.Entity)
                .Where(t => t.Entity.DeleteTime == null && t.Id == tenantId)
                .FirstOrDefaultAsync();

            // An unknown or deleted tenantId raises an error instead of returning an empty page.
            // Callers can then tell "no such tenant" apart from "tenant with no quotas".
            if (tenant == null)
            {
                throw new ObjectNotFoundException(
                    typeof(TenantInfo),
                    tenantId);
            }

            // This filter checks only the quota's own DeleteTime. The owning tenant was already
            // confirmed as not deleted by the lookup above.
            return await context.BpTenantRepository
                .AsNoTracking()
                .Include(q => q.Entity)
                .Include(q => q.BpTenantCloud).ThenInclude(c => c.Entity)
                .Where(q => q.Entity.DeleteTime == null && q.BpTenantCloud.Id == tenantId)
                .Select(q => new TenantQuotasInfo()
                {
                    TenantQuotaId = q.Id,
                    TenantQuotaUidInVbr = q.Uid,
                    TenantId = q.BpTenantCloud.Id,
                    BackupServerId = q.BpServerId!,
                    QuotaMb = q.LatestQuota,
                    UsedQuotaMb = q.LatestUsedQuota,
                    ProtectedVmsCount = q.LatestVmsCount,
                    LastBackupActivityTime = q.LatestLastActive,
                    ServersCount = q.LatestServerCount,
                    WorkstationsCount = q.LatestWorkstationCount,
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Null or any unlisted code falls through to CylenoCloudConnect, so the default covers
        /// both missing data and codes not mapped here.
        /// </summary>
        private static TenantType CalculateTenantType(int? tenantType) => tenantType switch
        {
            1 => TenantType.Site,
            2 => TenantType.Unitrends,
            3 => TenantType.Tivoli,
            _ => TenantType.CylenoCloudConnect,
        };

        /// <summary>
        /// Codes 1 to 5 map to named states. Null, 0, negative values and anything above 5 all
        /// become Unknown.
        /// </summary>
        private static CloudGatewayState CalculateCloudGatewayState(int? cloudGatewayState) => cloudGatewayState switch
        {
            1 => CloudGatewayState.NoConnectionToVbr,
            2 => CloudGatewayState.Faillback,
            3 => CloudGatewayState.Degraded,
            4 => CloudGatewayState.Available,
            5 => CloudGatewayState.Maintenance,
            _ => CloudGatewayState.Unknown,
        };
    }
}
