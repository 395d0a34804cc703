using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Billing;
using Cyleno.Reporter.Shared.Infos.Billing;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using DataSets;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Billing (showback) settings of the report packs: the costs of hosts and datastores
    /// (reportpack.utbl_Chargeback_Costs, keyed by object id and type) and the cost multipliers of backup
    /// repositories and their extents (utbl_Backup_RepositoryFactor) and of replica datastores
    /// (utbl_Backup_RepositoryFactorReplica). The lists are the report packs' procedures, which join the
    /// settings to the collected objects; they are paged here.
    /// </summary>
    public class ReportBillingManager : IReportBillingManager
    {
        /// <summary>
        /// The procedure's rows are projected to the info type, then sorted, filtered and paged by
        /// the query. The context stays open until the page is read, because the paging is awaited
        /// inside the method.
        /// </summary>
        public async Task<IPage<HostCostInfo, object>> GetHostCosts(SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.HostCostQuery(cancellationToken))
                .Select(h => new HostCostInfo { HostId = h.HostId, HostName = h.HostName, Cost = h.Cost, Parameters = h.Parameters })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<DatastoreCostInfo, object>> GetDatastoreCosts(SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.DatastoreCostQuery(cancellationToken))
                .Select(d => new DatastoreCostInfo { DatastoreId = d.DatastoreId, DatastoreName = d.DatastoreName, Capacity = d.Capacity, Cost = d.Cost })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        /// <summary>
        /// The scope goes to the procedure unchanged; it decides which repositories are listed.
        /// </summary>
        public async Task<IPage<RepositoryMultiplierInfo, object>> GetRepositoryCostMultipliers(string scope, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.RepositoryCostMultiplierQuery(scope, cancellationToken))
                .Select(r => new RepositoryMultiplierInfo
                {
                    RepositoryId = r.RepositoryId,
                    ServerName = r.ServerName,
                    Name = r.Name,
                    Factor = r.Factor,
                    IsScaled = r.IsScaled,
                    UseGeneralFactor = r.UseGeneralFactor,
                    CountArchiveCapacityTiers = r.CountArchiveCapacityTiers,
                    ShowVariousCaption = r.ShowVariousCaption
                })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<DatastoreMultiplierInfo, object>> GetDatastoreCostMultipliers(SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.DatastoreCostMultiplierQuery(cancellationToken))
                .Select(d => new DatastoreMultiplierInfo { DatastoreId = d.DatastoreId, ServerName = d.ServerName, Name = d.Name, Factor = d.Factor })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<ExtentMultiplierInfo, object>> GetExtentCostMultipliers(int repositoryId, bool countArchiveCapacityTiers, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.ExtentCostMultiplierQuery(repositoryId, countArchiveCapacityTiers, cancellationToken))
                .Select(e => new ExtentMultiplierInfo { ExtentId = e.ExtentId, ExtentName = e.ExtentName, ExtentType = e.ExtentType, Factor = e.Factor })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        /// <summary>
        /// Cost rows are shared by hosts and datastores. The object type written with the row tells
        /// them apart.
        /// </summary>
        public Task SetDatastoreCost(PatchDatastoreCostRequest request) => SetCost(request.DatastoreId, (short)VIObjectType.Storage, request.Cost);

        public Task SetHostCost(PatchHostCostRequest request) => SetCost(request.HostId, (short)VIObjectType.HostSystem, request.Cost);

        public async Task SetRepositoryCostMultiplier(PatchRepositoryMultiplierRequest request, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // SingleOrDefaultAsync throws if more than one row has this id, so the table keeps one
            // factor row per repository.
            var factor = await context.RepositoryFactors.SingleOrDefaultAsync(f => f.ObjectId == request.RepositoryId, cancellationToken);
            if (factor == null)
            {
                factor = new RepositoryFactors { ObjectId = request.RepositoryId };
                context.RepositoryFactors.Add(factor);
            }

            // Factor is always replaced. A null flag in the request keeps the stored flag, or the
            // entity's default on a new row.
            factor.Factor = request.Factor;
            factor.UseGeneralFactor = request.UseGeneralFactor ?? factor.UseGeneralFactor;
            factor.CountArchiveCapacityTiers = request.CountArchiveCapacityTiers ?? factor.CountArchiveCapacityTiers;
            await context.SaveChangesAsync(cancellationToken);
        }

        public async Task SetDatastoreCostMultiplier(PatchDatastoreMultiplierRequest request)
        {
            await using var context = new ReporterDbContext();
            // This lookup takes no cancellation token, so the save cannot be cancelled.
            var factor = await context.RepositoryFactorsReplica.SingleOrDefaultAsync(f => f.ObjectId == request.DatastoreId);
            if (factor == null)
            {
                factor = new RepositoryFactorsReplica { ObjectId = request.DatastoreId };
                context.RepositoryFactorsReplica.Add(factor);
            }

            factor.Factor = request.Factor;
            await context.SaveChangesAsync();
        }

        /// <summary>An extent is a repository of its scale-out repository: its factor is kept the same way.</summary>
        public Task SetExtentCostMultiplier(PatchExtentMultiplierRequest request) =>
            SetRepositoryCostMultiplier(new PatchRepositoryMultiplierRequest { RepositoryId = request.ExtentId, Factor = request.Factor }, CancellationToken.None);

        /// <summary>
        /// Inserts or updates the cost row of the object. The row is found by object id alone, and
        /// the object type is rewritten on every save.
        /// </summary>
        private static async Task SetCost(int objectId, short objectType, decimal cost)
        {
            await using var context = new ReporterDbContext();
            var row = await context.ChargebackCosts.SingleOrDefaultAsync(c => c.ObjectId == objectId);
            if (row == null)
            {
                row = new ChargebackCosts { ObjectId = objectId };
                context.ChargebackCosts.Add(row);
            }

            row.ObjectTypeId = objectType;
            row.Cost = cost;
            await context.SaveChangesAsync();
        }
    }
}
