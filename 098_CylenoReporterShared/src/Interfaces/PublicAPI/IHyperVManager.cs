using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for paged reads of Hyper-V inventory: object relations, VMs, clusters, CSV disks,
	/// host groups, hosts, physical disks, SCVMM servers, file servers and file shares. No method
	/// here takes a parent id, so any narrowing to one host or cluster must come through the query
	/// itself. Each query may be null.
	/// </summary>
	public interface IHyperVManager
	{
		/// <summary>
		/// Gets object relations instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified object relations</returns>
		Task<IPage<HyperVObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets vms instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified vms</returns>
		Task<IPage<HyperVVmInfo, object>> GetVmsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets clusters instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified clusters</returns>
		Task<IPage<HyperVClusterInfo, object>> GetClustersAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets csv disks instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified csv disks</returns>
		Task<IPage<HyperVCsvInfo, object>> GetCsvDisksAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets hostHypervisorGroups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified hostgroups</returns>
		Task<IPage<HyperVHostGroupInfo, object>> GetHostGroupsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets hyperv hosts instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified hosts</returns>
		Task<IPage<HyperVHostInfo, object>> GetHostsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets physical disks instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified physical disks</returns>
		Task<IPage<HyperVPhysicalDiskInfo, object>> GetPhysicalDisksAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets scvmm servers instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified scvmm servers</returns>
		Task<IPage<HyperVScVmmServerInfo, object>> GetScVmmServersAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets file servers instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified file servers</returns>
		Task<IPage<HyperVFileServerInfo, object>> GetFileServersAsync(SortAndFindQuery query = null);
		
		/// <summary>
		/// Gets file shares instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified file shares</returns>
		Task<IPage<HyperVFileShareInfo, object>> GetFileSharesAsync(SortAndFindQuery query = null);
	}
}
