using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// ICloudConnectManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class CloudConnectManager : ICloudConnectManager
    {
        public Task<IPage<CloudGatewayInfo, object>> GetCloudGatewaysAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudGatewayPoolInfo, object>> GetCloudGatewayPoolsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TenantInfo, object>> GetCloudTenantsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TenantQuotasInfo, object>> GetAllCloudTenantQuotasAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TenantQuotasInfo, object>> GetCloudTenantQuotasAsync(long tenantId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
