using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.ExpressionBuilders;

#nullable enable
namespace Cyleno.Reporter.SortAndFind.Extensions;

/// <summary>
/// Provides a set of static methods for querying <see cref="System.Linq.IQueryable"/> objects.
/// </summary>
public static class QueryableSelectExtensions
{
    /// <summary>
    /// Applies the select.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    public static IQueryable<object> ApplySelect<T>(this IQueryable<T> queryable, SortAndFindQuery? query)
        => query is { SelectedProperties.Length: > 0 } ? (IQueryable<object>)SelectInternal(queryable, query) : (IQueryable<object>)queryable;

    /// <summary>
    /// Applies the select.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    public static IQueryable ApplySelect(this IQueryable queryable, SortAndFindQuery? query)
        => query is { SelectedProperties.Length: > 0 } ? SelectInternal(queryable, query) : queryable;

    /// <summary>
    /// Selects the specified queryable.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    private static IQueryable SelectInternal(this IQueryable queryable, [NotNull] SortAndFindQuery query)
    {
        GroupingExpression? groupByExpression = query.Grouping;

        // With grouping, only the grouped fields that were also selected are projected, matched
        // case-sensitively. Without grouping, all selected properties are projected.
        string[] aggregationFields = query.SelectedProperties,
               groupByFields = groupByExpression?.GroupBy is not null
                   ? groupByExpression.GroupBy
                                      .Intersect(query.SelectedProperties, StringComparer.Ordinal)
                                      .ToArray()
                   : aggregationFields;

        // When no grouped field was selected, the grouped sequence is returned without a
        // projection.
        if (groupByFields.Length == 0)
        {
            return queryable;
        }

        Expression? selectExpr = CustomLinqToObjectExpressionBuilder.BuildSelect(queryable, groupByFields);

        // The provider runs whatever expression BuildSelect returns, so that must be a full query
        // tree rooted at this queryable.
        return queryable.Provider.CreateQuery(selectExpr);
    }
}
