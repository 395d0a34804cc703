using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.GlobalSearch;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IGlobalSearchManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class GlobalSearchManager : IGlobalSearchManager
    {
        public Task<IPage<SearchResult>> SearchAsync(SearchRequest request, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<SearchCountResult> SearchCountAsync(SearchCountRequest request, int userId, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task ClearIndexAsync() => throw new NotSupportedException("not part of this build");
        public void Wipe() => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
