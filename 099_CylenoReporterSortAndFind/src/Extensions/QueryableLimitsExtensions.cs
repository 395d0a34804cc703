using System.Linq.Expressions;
using System.Reflection;
using Cyleno.Reporter.SortAndFind.Abstractions;

#nullable enable
namespace Cyleno.Reporter.SortAndFind.Extensions;

/// <summary>
/// Provides a set of static methods for querying <see cref="System.Linq.IQueryable"/> objects.
/// </summary>
public static class QueryableLimitsExtensions
{
    /// <summary>
    /// The skip method
    /// </summary>
    private static readonly MethodInfo SkipMethod = GetMethod(nameof(Queryable.Skip), 1);

    /// <summary>
    /// The take method
    /// </summary>
    private static readonly MethodInfo TakeMethod = GetMethod(nameof(Queryable.Take), 1, FindTake);

    /// <summary>
    /// Applies the limits.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="query">The query.</param>
    /// <param name="applyLimits">if set to <c>true</c> [apply limits].</param>
    public static IQueryable<T> ApplyLimits<T>(this IQueryable<T> source, SortAndFindQuery query, bool applyLimits = true)
    {
        // When limits are turned off, or the query is null, default sorting is skipped as well, so
        // no ordering is added.
        if (!applyLimits || query is null)
        {
            return source;
        }

        (int offset, int limit) = CheckRange(query.Offset, query.Limit);

        IQueryable<T> result = source;

        // Paging without an explicit sort gets an order on the first simple property so pages stay
        // stable. This runs even when no offset or limit is set.
        if (query.Sort is null or { Length: 0 })
        {
            result = result.ApplyDefaultSorting();
        }

        // The checks use the clamped values, but the raw query values are passed on; a negative
        // Offset clamps to 0 and is skipped here.
        if (offset != 0)
        {
            result = (IQueryable<T>)result.SkipInternal(query.Offset);
        }

        // A Limit of zero or less means no limit; for example Limit 0 becomes int.MaxValue and no
        // Take is added.
        if (limit != int.MaxValue)
        {
            result = (IQueryable<T>)result.TakeInternal(query.Limit);
        }

        return result;
    }

    /// <summary>
    /// Applies the limits.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="query">The query.</param>
    /// <param name="applyLimits">if set to <c>true</c> [apply limits].</param>
    public static IQueryable ApplyLimits(this IQueryable source, SortAndFindQuery query, bool applyLimits = true)
    {
        if (!applyLimits || query is null)
        {
            return source;
        }

        (int offset, int limit) = CheckRange(query.Offset, query.Limit);

        IQueryable result = source;

        if (query.Sort is null or { Length: 0 })
        {
            result = result.ApplyDefaultSorting();
        }

        if (offset != 0)
        {
            result = result.SkipInternal(query.Offset);
        }

        if (limit != int.MaxValue)
        {
            result = result.TakeInternal(query.Limit);
        }

        return result;
    }

    /// <summary>
    /// Check range.
    /// </summary>
    /// <param name="offset">The offset.</param>
    /// <param name="limit">The limit.</param>
    private static (int offset, int limit) CheckRange(int offset, int limit)
    {
        // Offset below zero becomes 0, for example -5 gives 0; a Limit of zero or less becomes
        // int.MaxValue as the no-limit marker.
        offset = Math.Max(offset, 0);
        limit = limit <= 0 ? int.MaxValue : limit;

        return (offset, limit);
    }

    /// <summary>
    /// Skip internal.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="count">The count.</param>
    /// <exception cref="System.ArgumentException">Argument cannot be negative - count</exception>
    private static IQueryable SkipInternal(this IQueryable source, int count)
    {
        ArgumentNullException.ThrowIfNull(source);

        if (count < 0)
        {
            throw new ArgumentException("Argument cannot be negative", nameof(count));
        }

        // A count of zero adds no Skip node, keeping the tree shorter.
        return count == 0 ? source : CreateQuery(SkipMethod, source, Expression.Constant(count));
    }

    /// <summary>
    /// Take internal.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="count">The count.</param>
    /// <exception cref="System.ArgumentException">Argument cannot be negative - count</exception>
    private static IQueryable TakeInternal(this IQueryable source, int count)
    {
        ArgumentNullException.ThrowIfNull(source);

        if (count < 0)
        {
            throw new ArgumentException("Argument cannot be negative", nameof(count));
        }

        // Unlike Skip, a count of zero still adds Take(0), which yields no rows.
        return CreateQuery(TakeMethod, source, Expression.Constant(count));
    }

    /// <summary>
    /// Creates the query.
    /// </summary>
    /// <param name="operatorMethodInfo">The operator method information.</param>
    /// <param name="source">The source.</param>
    /// <param name="expression">The expression.</param>
    private static IQueryable CreateQuery(MethodInfo operatorMethodInfo, IQueryable source, Expression expression)
    {
        // Queryable methods with two generic parameters get object as the second; single-parameter
        // ones like Skip and Take get only the element type.
        operatorMethodInfo = operatorMethodInfo.GetGenericArguments().Length == 2
            ? operatorMethodInfo.MakeGenericMethod(source.ElementType, typeof(object))
            : operatorMethodInfo.MakeGenericMethod(source.ElementType);

        // The static Queryable method is called with the current tree as its source, so the
        // provider can translate the paging.
        return source.Provider.CreateQuery(Expression.Call(null, operatorMethodInfo, source.Expression, expression));
    }

    /// <summary>
    /// Gets the method.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="parameterCount">The parameter count.</param>
    /// <param name="predicate">The predicate.</param>
    /// <exception cref="System.Exception">Specific method not found: {name}"</exception>
    private static MethodInfo GetMethod(string name, int parameterCount = 0, Func<MethodInfo, bool>? predicate = null)
    {
        try
        {
            // Parameter count is compared with parameterCount + 1 because the first parameter is
            // the extension source. Single throws if zero or several overloads match, and that
            // exception is wrapped with the method name.
            return typeof(Queryable).GetTypeInfo().GetDeclaredMethods(name)
                                          .Single(method => method.GetParameters().Length == parameterCount + 1 &&
                                                            (predicate == null || predicate(method)));
        }
        catch (Exception ex)
        {
            // These lookups run in static field initializers, so a failure here surfaces as a type
            // initialization error on first use of the class.
            throw new Exception("Specific method not found: " + name, ex);
        }
    }

    /// <summary>
    /// Finds the take.
    /// </summary>
    /// <param name="methodInfo">The method information.</param>
    private static bool FindTake(MethodInfo methodInfo)
        => methodInfo.GetParameters() is { Length: 2 } parameters &&
           parameters.FirstOrDefault(p =>
               string.Equals(p.Name, "count", StringComparison.OrdinalIgnoreCase) && p.ParameterType == typeof(int)) is not null;
}
