using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Billing;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IReportBillingManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReportBillingManager : IReportBillingManager
    {
        public Task<IPage<HostCostInfo, object>> GetHostCosts(SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<DatastoreCostInfo, object>> GetDatastoreCosts(SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<RepositoryMultiplierInfo, object>> GetRepositoryCostMultipliers(string scope, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<DatastoreMultiplierInfo, object>> GetDatastoreCostMultipliers(SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ExtentMultiplierInfo, object>> GetExtentCostMultipliers(int repositoryId, bool countArchiveCapacityTiers, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetDatastoreCost(PatchDatastoreCostRequest request) => throw new NotSupportedException("not part of this build");
        public Task SetHostCost(PatchHostCostRequest request) => throw new NotSupportedException("not part of this build");
        public Task SetRepositoryCostMultiplier(PatchRepositoryMultiplierRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetDatastoreCostMultiplier(PatchDatastoreMultiplierRequest request) => throw new NotSupportedException("not part of this build");
        public Task SetExtentCostMultiplier(PatchExtentMultiplierRequest request) => throw new NotSupportedException("not part of this build");
    }
}
