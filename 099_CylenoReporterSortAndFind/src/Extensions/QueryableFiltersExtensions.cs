using System.Linq.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.ExpressionBuilders;

#nullable enable
namespace Cyleno.Reporter.SortAndFind.Extensions;

/// <summary>
/// Provides a set of static methods for querying <see cref="System.Linq.IQueryable"/> objects.
/// </summary>
public static class QueryableFiltersExtensions
{
    /// <summary>
    /// Filters a sequence of values by a filter expression.
    /// </summary>
    /// <typeparam name="T">The type of the elements of source.</typeparam>
    /// <param name="queryable">A sequence of values to filter.</param>
    /// <param name="expression">The filter expression.</param>
    /// <returns>A collection that contains the elements of source that satisfy the filter.
    /// </returns>
    public static IQueryable<T> ApplyFilters<T>(this IQueryable<T> queryable, FilterExpression? expression)
        => expression is null ? queryable : WhereInternal(queryable, expression);

    /// <summary>
    /// Filters a sequence of values by the filter of a query.
    /// </summary>
    /// <typeparam name="T">The type of the elements of source.</typeparam>
    /// <param name="queryable">A sequence of values to filter.</param>
    /// <param name="query">Represents the query object.</param>
    /// <returns>
    /// A collection that contains the elements of source that satisfy the filter.
    /// </returns>
    public static IQueryable<T> ApplyFilters<T>(this IQueryable<T> queryable, SortAndFindQuery? query)
        => query?.Filter is { } filter ? WhereInternal(queryable, filter) : queryable;

    /// <summary>
    /// Filters a sequence of values by the filter of a query.
    /// </summary>
    /// <param name="queryable">A sequence of values to filter.</param>
    /// <param name="query">Represents the query object.</param>
    /// <returns>
    /// A collection that contains the elements of source that satisfy the filter.
    /// </returns>
    public static IQueryable ApplyFilters(this IQueryable queryable, SortAndFindQuery? query)
        => query?.Filter is { } filter ? WhereInternal(queryable, filter) : queryable;

    /// <summary>
    /// Where internal.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="expression">The expression.</param>
    private static IQueryable<T> WhereInternal<T>(this IQueryable<T> queryable, FilterExpression expression)
    {
        // The predicate lambda is built against the queryable's element type from the filter tree.
        LambdaExpression? lambdaExpression = CustomLinqToObjectExpressionBuilder.BuildFilter(queryable, expression);

        // Queryable.Where is called through an expression node, not directly, so the provider (for
        // example EF Core) receives the predicate as a quoted tree it can translate.
        Expression where = Expression.Call(
            typeof(Queryable), nameof(Queryable.Where),
            [typeof(T)],
            [queryable.Expression, Expression.Quote(lambdaExpression)]
        );

        where = OptimizeExpression(where);

        // The cast holds because Where over T yields a query whose element type is still T.
        return (IQueryable<T>)queryable.Provider.CreateQuery(where);
    }

    /// <summary>
    /// Where internal.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="expression">The expression.</param>
    private static IQueryable WhereInternal(this IQueryable queryable, FilterExpression expression)
    {
        // Same as the generic form, but the Where type argument comes from ElementType, known only
        // at run time.
        LambdaExpression? lambdaExpression = CustomLinqToObjectExpressionBuilder.BuildFilter(queryable, expression);

        Expression where = Expression.Call(
            typeof(Queryable), nameof(Queryable.Where),
            [queryable.ElementType],
            [queryable.Expression, Expression.Quote(lambdaExpression)]
        );

        where = OptimizeExpression(where);

        return queryable.Provider.CreateQuery(where);
    }

    /// <summary>
    /// Currently returns its input unchanged; both Where builders pass through it.
    /// </summary>
    private static Expression OptimizeExpression(Expression expression)
    {
        return expression;
    }
}
