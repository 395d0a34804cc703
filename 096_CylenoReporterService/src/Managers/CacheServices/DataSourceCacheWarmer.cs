/*
 * Preloads data by running two fixed [reporter].[GetUITree] requests through a
 * ViTreeSourceExecutor built over the stored-procedure metadata cache and the data source cache.
 * The two requests differ only in their ChainID parameter. WarmUp starts both executions together,
 * and its task completes when both have finished, faulting if either fails.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Service.Managers.Models;
using Cyleno.Reporter.Service.Managers.ParametersSources.SourceExecutors;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Managers.CacheServices;

public class DataSourceCacheWarmer : IDataSourceCacheWarmer
{
    private readonly ViTreeSourceExecutor _viTreeSourceExecutor;

    public DataSourceCacheWarmer(IStoredProcedureMetaCache procedureMetaCache, IDataSourceCache dataSourceCache)
    {
        _viTreeSourceExecutor = new ViTreeSourceExecutor(procedureMetaCache, dataSourceCache);
    }

    public Task WarmUp(CancellationToken cancellationToken)
    {
        return Task.WhenAll(GetDataSourceRequests()
            .Select(request => _viTreeSourceExecutor.Execute(request, cancellationToken)));
    }

    /// <summary>
    /// This is a lazy iterator that WhenAll enumerates once, so each request is created and its
    /// execution started in turn. The ChainID values 1034 and 1038 are given as text and typed as
    /// DbType.Int32.
    /// </summary>
    private static IEnumerable<DataSourceRequest> GetDataSourceRequests()
    {
        var virtualServerTreeChainId = new ProcedureParameter("ChainID", DbType.Int32, "1034");
        var backupSobrTreeChainId = new ProcedureParameter("ChainID", DbType.Int32, "1038");
        yield return new DataSourceRequest("[reporter].[GetUITree]", [virtualServerTreeChainId], null, true);
        yield return new DataSourceRequest("[reporter].[GetUITree]", [backupSobrTreeChainId], null, true);
    }
}
