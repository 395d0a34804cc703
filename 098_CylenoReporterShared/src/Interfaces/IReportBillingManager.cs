/*
 * Reads and sets billing costs for hosts and datastores, and cost multipliers for repositories,
 * datastores and extents. Every read returns a page from a required query and can be cancelled.
 * Among the setters, only SetRepositoryCostMultiplier takes a cancellation token.
 */
using Cyleno.Reporter.Shared.Infos.Billing;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IReportBillingManager
    {
        Task<IPage<HostCostInfo, object>> GetHostCosts(SortAndFindQuery query, CancellationToken cancellationToken);
        Task<IPage<DatastoreCostInfo, object>> GetDatastoreCosts(SortAndFindQuery query, CancellationToken cancellationToken);
        /// <summary>
        /// Only the repository multiplier read is narrowed by a scope string.
        /// </summary>
        Task<IPage<RepositoryMultiplierInfo, object>> GetRepositoryCostMultipliers(string scope, SortAndFindQuery query, CancellationToken cancellationToken);
        Task<IPage<DatastoreMultiplierInfo, object>> GetDatastoreCostMultipliers(SortAndFindQuery query, CancellationToken cancellationToken);
        /// <summary>
        /// Extent multipliers are read per repository id, and countArchiveCapacityTiers is an extra
        /// switch on this page.
        /// </summary>
        Task<IPage<ExtentMultiplierInfo, object>> GetExtentCostMultipliers(int repositoryId, bool countArchiveCapacityTiers, SortAndFindQuery query, CancellationToken cancellationToken);

        Task SetDatastoreCost(PatchDatastoreCostRequest request);
        Task SetHostCost(PatchHostCostRequest request);
        Task SetRepositoryCostMultiplier(PatchRepositoryMultiplierRequest request, CancellationToken cancellationToken);
        Task SetDatastoreCostMultiplier(PatchDatastoreMultiplierRequest request);
        Task SetExtentCostMultiplier(PatchExtentMultiplierRequest request);
    }
}
