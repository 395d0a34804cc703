using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IBusinessViewManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class BusinessViewManager : IBusinessViewManager
    {
        public Task<IPage<BusinessViewCategoryInfo, object>> GetBusinessViewCategoriesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BusinessViewGroupInfo, object>> GetBusinessViewGroupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
