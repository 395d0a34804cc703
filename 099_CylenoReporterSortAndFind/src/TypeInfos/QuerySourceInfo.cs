using Cyleno.Reporter.SortAndFind.TypeInfos.Enums;
using Microsoft.EntityFrameworkCore.Query;

namespace Cyleno.Reporter.SortAndFind.TypeInfos;

public static class QuerySourceInfo
{
    /// <summary>
    /// In-memory queries (AsQueryable over a collection) are EnumerableQuery; queries of a
    /// translating provider (EF Core) are QueryableQuery; any other provider is Unknown.
    /// </summary>
    public static QuerySourceType GetQuerySourceType(IQueryable source) => source.Provider switch
    {
        EnumerableQuery => QuerySourceType.EnumerableQuery,
        IAsyncQueryProvider => QuerySourceType.QueryableQuery,
        _ => QuerySourceType.Unknown
    };
}
