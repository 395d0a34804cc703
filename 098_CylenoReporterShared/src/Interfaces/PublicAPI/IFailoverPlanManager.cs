using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for paged reads of failover plans. Its only method takes an optional query, so a
	/// null argument means default paging.
	/// </summary>
	public interface IFailoverPlanManager
	{
		/// <summary>
		/// Gets failover plans instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified failover plans</returns>
		Task<IPage<FailoverPlanInfo, object>> GetFailoverPlansAsync(SortAndFindQuery query = null);
	}
}
