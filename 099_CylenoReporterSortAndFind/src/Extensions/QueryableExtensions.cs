using Cyleno.Reporter.SortAndFind.Abstractions;

#nullable enable
namespace Cyleno.Reporter.SortAndFind.Extensions;

/// <summary>
/// Provides a set of static methods for querying <see cref="System.Linq.IQueryable"/> objects.
/// </summary>
public static class QueryableExtensions
{
    /// <summary>
    /// Applies the filters, sorting and limits to an <see cref="IQueryable{T}"/> object.
    /// </summary>
    /// <typeparam name="T">The type of the source elements.</typeparam>
    /// <param name="queryable">The source <see cref="IQueryable{T}"/>.</param>
    /// <param name="query">The query.</param>
    /// <param name="applyLimits">If set to <c>true</c> [apply limits].</param>
    /// <returns>An <see cref="IQueryable{T}"/> that contains all the elements of the source sequence.</returns>
    public static IQueryable<T> ApplyQuery<T>(this IQueryable<T> queryable, SortAndFindQuery query, bool applyLimits = true)
    {
        // A null query returns the source unchanged. Otherwise filters run first so sorting and
        // paging see only matching rows, and limits come after sorting so Skip and Take cut an
        // ordered sequence.
        return query is null
            ? queryable
            : queryable.ApplyFilters(query).ApplySorting(query).ApplyLimits(query, applyLimits);
    }

    /// <summary>
    /// Applies the filters, sorting and limits to an <see cref="IQueryable"/> object.
    /// </summary>
    /// <param name="queryable">The source <see cref="IQueryable"/>.</param>
    /// <param name="query">The query.</param>
    /// <param name="applyLimits">If set to <c>true</c> [apply limits].</param>
    /// <returns>An <see cref="IQueryable"/> that contains all the elements of the source sequence.</returns>
    public static IQueryable ApplyQuery(this IQueryable queryable, SortAndFindQuery query, bool applyLimits = true)
    {
        // Same order as the generic overload: filter, sort, then page. The element type is read
        // from the queryable at run time rather than from a type argument.
        return query is null
            ? queryable
            : queryable.ApplyFilters(query).ApplySorting(query).ApplyLimits(query, applyLimits);
    }

    /// <summary>
    /// Applies the query with select.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    /// <param name="applyLimits">If set to <c>true</c> [apply limits].</param>
    public static IQueryable<object> ApplyQueryWithSelect<T>(this IQueryable<T> queryable, SortAndFindQuery query, bool applyLimits = true)
        where T : class
    {
        // Grouping follows filtering and comes before sorting, so sort keys apply to grouped rows.
        // Select runs last, after paging, so the projection never changes which rows a page holds.
        return (query is null)
            ? queryable
            : queryable.ApplyFilters(query)
                       .ApplyGroupBy(query)
                       .ApplySorting(query)
                       .ApplyLimits(query, applyLimits)
                       .ApplySelect(query);
    }

    /// <summary>
    /// Applies the query with select.
    /// </summary>
    /// <param name="queryable">The queryable.</param>
    /// <param name="query">The query.</param>
    /// <param name="applyLimits">If set to <c>true</c> [apply limits].</param>
    public static IQueryable ApplyQueryWithSelect(this IQueryable queryable, SortAndFindQuery query, bool applyLimits = true)
    {
        // Non-generic form of the same pipeline: filter, group, sort, limit, select. A null query
        // returns the source as is.
        return (query is null)
            ? queryable
            : queryable.ApplyFilters(query)
                       .ApplyGroupBy(query)
                       .ApplySorting(query)
                       .ApplyLimits(query, applyLimits)
                       .ApplySelect(query);
    }
}
