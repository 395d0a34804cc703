/*
 * Runs global searches for a user, returning either a page of results or only counts, and manages
 * the index behind them. ClearIndexAsync is awaited, Wipe is synchronous, and the manager is
 * disposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.GlobalSearch;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IGlobalSearchManager : IDisposable
    {
        Task<IPage<SearchResult>> SearchAsync(SearchRequest request, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default);
        Task<SearchCountResult> SearchCountAsync(SearchCountRequest request, int userId, CancellationToken cancellationToken = default);

        Task ClearIndexAsync();
        void Wipe();
    }
}
