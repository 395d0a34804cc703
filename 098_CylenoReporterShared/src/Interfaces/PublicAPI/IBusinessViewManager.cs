using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for paged reads of business view categories and groups. Each method accepts a null
	/// query, meaning the implementation's default paging applies.
	/// </summary>
	public interface IBusinessViewManager
	{
		/// <summary>
		/// Gets business view categories instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified business view categories</returns>
		Task<IPage<BusinessViewCategoryInfo, object>> GetBusinessViewCategoriesAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets business view groups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>pge of specified business view groups</returns>
		Task<IPage<BusinessViewGroupInfo, object>> GetBusinessViewGroupsAsync(SortAndFindQuery query = null);
	}
}
