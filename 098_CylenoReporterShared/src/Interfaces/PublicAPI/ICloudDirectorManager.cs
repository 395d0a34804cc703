using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for paged reads of vCloud Director objects: relations, organizations, organization
	/// and provider vDCs, datastores, vApps, their VMs, and the directors themselves. VMs can be
	/// listed across all vApps or for one vApp by its long id, and both forms return
	/// CloudDirectorVmInfo pages.
	/// </summary>
	public interface ICloudDirectorManager
	{
		/// <summary>
		/// Gets vCloud Director Relations instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Relations</returns>
		Task<IPage<CloudDirectorObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets vCloud Director Organization instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Organization</returns>
		Task<IPage<OrganizationInfo, object>> GetVcdOrganizationsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets vCloud Director Organization vDCs instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Organization vDCs</returns>
		Task<IPage<OrganizationVdcInfo, object>> GetVcdOrganizationVdcsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets vCloud Director Provider vDCs instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Provider vDCs</returns>
		Task<IPage<ProviderVdcInfo, object>> GetVcdProviderVdcsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets vCloud Director Datastores instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Datastores</returns>
		Task<IPage<CloudDirectorDatastoreInfo, object>> GetVcdDatastoresAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets vCloud Director Vapps instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Vapps</returns>
		Task<IPage<CloudDirectorVAppInfo, object>> GetVcdVAppsAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets all vCloud Director Vapps VMs instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Vapps VMs</returns>
		Task<IPage<CloudDirectorVmInfo, object>> GetAllVcdVAppsVmsAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets vCloud Director Vapp VMs instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="vAppId">Id of the VApp from which VMs should retrieved</param>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Director Vapp VMs</returns>
		Task<IPage<CloudDirectorVmInfo, object>> GetVcdVAppVmsAsync(long vAppId, SortAndFindQuery query = null);

		/// <summary>
		/// Gets vCloud Director instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vCloud Directors</returns>
		Task<IPage<CloudDirectorInfo, object>> GetCloudDirectorsAsync(SortAndFindQuery query = null);
	}
}
