using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for paged reads of cloud gateways, gateway pools, tenants and tenant quotas. Quotas
	/// can be read for all tenants at once or for one tenant by its long id. Both quota methods
	/// return pages of the same TenantQuotasInfo type.
	/// </summary>
	public interface ICloudConnectManager
	{
		/// <summary>
		/// Gets objects of specified type with specifieded filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of  objects of specified type with specifieded filtration options</returns>
		Task<IPage<CloudGatewayInfo, object>> GetCloudGatewaysAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets cloud gateway pools instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified cloud gateways</returns>
		Task<IPage<CloudGatewayPoolInfo, object>> GetCloudGatewayPoolsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets cloud tenants instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified cloud tenants</returns>
		Task<IPage<TenantInfo, object>> GetCloudTenantsAsync(SortAndFindQuery query = null);
		
		/// <summary>
		/// Gets cloud tenants quotas instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified cloud tenant quotas</returns>
		Task<IPage<TenantQuotasInfo, object>> GetAllCloudTenantQuotasAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets instances of cloud tenants quotas for the specified tenant with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="tenantId"></param>
		/// <param name="query"></param>
		/// <returns>page of specified cloud tenant quotas</returns>
		Task<IPage<TenantQuotasInfo, object>> GetCloudTenantQuotasAsync(long tenantId, SortAndFindQuery query = null);
	}
}
