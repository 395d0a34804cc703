using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.ExpressionBuilders;

#nullable enable
namespace Cyleno.Reporter.SortAndFind.Extensions;

/// <summary>
/// Provides a set of static methods for querying <see cref="System.Linq.IQueryable"/> objects.
/// </summary>
public static class QueryableGroupByExtensions
{
    /// <summary>
    /// Groups the by.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    public static IQueryable<object> ApplyGroupBy<T>(this IQueryable<T> queryable, SortAndFindQuery? query)
    {
        // A query with no Grouping leaves the sequence ungrouped.
        GroupingExpression? groupByExpression = query?.Grouping;

        // In the ungrouped branch the cast to IQueryable<object> succeeds only for reference
        // element types, by covariance; a value-type T would throw here.
        return groupByExpression is null
            ? (IQueryable<object>)queryable
            : (IQueryable<object>)GroupByLinqExpressionBuilder.BuildGroupBy(queryable, groupByExpression);
    }

    /// <summary>
    /// Groups the by.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    public static IQueryable ApplyGroupBy(this IQueryable queryable, SortAndFindQuery? query)
    {
        GroupingExpression? groupByExpression = query?.Grouping;

        // Returns whatever shape BuildGroupBy produces, so the element type after this call may
        // differ from the source.
        return groupByExpression is null ? queryable : GroupByLinqExpressionBuilder.BuildGroupBy(queryable, groupByExpression);
    }
}
