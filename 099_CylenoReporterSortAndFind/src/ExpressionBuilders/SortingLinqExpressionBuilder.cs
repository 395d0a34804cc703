using System.Linq.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.TypeInfos;
using Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders;

/// <summary>
/// Provides methods for building sorting LINQ expressions based on the provided sorting expressions.
/// </summary>
public static class SortingLinqExpressionBuilder
{
    /// <summary>
    /// These names are resolved against System.Linq.Queryable by Expression.Call, so they must
    /// match the Queryable method names exactly.
    /// </summary>
    private const string MethodOrderBy = "OrderBy";
    private const string MethodThenBy = "ThenBy";
    private const string MethodOrderByDescending = "OrderByDescending";
    private const string MethodThenByDescending = "ThenByDescending";

    private static readonly Type QueryableType = typeof(Queryable);

    /// <summary>
    /// Builds a LINQ expression for sorting based on the provided sorting expressions.
    /// </summary>
    /// <param name="source">The source queryable to apply sorting to.</param>
    /// <param name="sortingExpressions">An array of sorting expressions defining the sorting direction, collation and property.</param>
    /// <returns>An <see cref="IQueryable"/> representing the sorted query.</returns>
    public static IQueryable BuildSortingLinqExpression(IQueryable source, SortExpression[] sortingExpressions)
    {
        // Entries with Direction.None are skipped, so the first real sort key may sit anywhere in
        // the array; it alone gets OrderBy and every later one ThenBy.
        var firstSortingValueIndex =
            Array.FindIndex(sortingExpressions, x => x.Direction != Direction.None);

        // if there is no sorting just return a queryable
        if (firstSortingValueIndex == -1)
        {
            // An empty array, or one holding only Direction.None entries, returns the source
            // unchanged and unordered.
            return source;
        }

        var firstSortingValue = sortingExpressions[firstSortingValueIndex];
        // The source kind decides whether the case-insensitive key needs an in-memory null guard
        // before ToLower.
        var querySourceType = QuerySourceInfo.GetQuerySourceType(source);
        var orderedQueryable = InternalOrderBy(
            source,
            querySourceType,
            firstSortingValue.Property,
            firstSortingValue.Direction,
            firstSortingValue.Collation);

        // Entries before the first sorting index are all Direction.None, so only the tail after it
        // needs scanning.
        var restSorting = sortingExpressions.Skip(firstSortingValueIndex + 1);
        foreach (var sortValue in restSorting)
        {
            if (sortValue.Direction == Direction.None)
            {
                continue;
            }

            // Each ThenBy wraps the previous ordered query, so array order is the priority order
            // of the keys.
            orderedQueryable = InternalThenBy(
                orderedQueryable,
                querySourceType,
                sortValue.Property,
                sortValue.Direction,
                sortValue.Collation);
        }

        return orderedQueryable;
    }

    /// <summary>
    /// Builds a LINQ expression for sorting based on the specified property and direction.
    /// </summary>
    /// <param name="source">The source queryable to apply sorting to.</param>
    /// <param name="querySourceType">Query source runtime type.</param>
    /// <param name="property">The property to sort by.</param>
    /// <param name="direction">The sorting direction (ascending or descending).</param>
    /// <param name="collation">String collation for ordering.</param>
    /// <param name="nullsOrdering">Specify nulls sorting.</param>
    /// <returns>An <see cref="IQueryable"/> representing the sorted query.</returns>
    /// <exception cref="ArgumentException">Thrown when the property is null or empty.</exception>
    private static IOrderedQueryable InternalOrderBy(
        IQueryable source,
        QuerySourceType querySourceType,
        string property,
        Direction direction,
        Collation collation,
        NullsOrdering nullsOrdering = NullsOrdering.NullsFirst)
    {
        ArgumentNullException.ThrowIfNull(source);
        ArgumentException.ThrowIfNullOrEmpty(property);

        var type = source.ElementType;

        var parameterExpression = Expression.Parameter(type);
        var propertyExpression = ExpressionBuilderUtilities.GetPropertyExpression(source, parameterExpression, property);

        // Generic arguments for Queryable.OrderBy<TSource, TKey>; TKey is taken from the property
        // expression, not the ordering lambda, so the two must share a type.
        var types = new[] { type, propertyExpression.Type };
        var bodyExpression = MakeOrderingLambda(parameterExpression, propertyExpression, querySourceType, collation);

        // first sort by null, unique sorting values go last (unique sorting values depends on the property type by default)
        if (TypeHelper.IsNullableType(propertyExpression.Type))
        {
            // The null-flag key is a bool, so TKey becomes bool for that call.
            var nullsTypes = new[] { type, typeof(bool) };
            var nullsOrderingBodyExpression = MakeNullsOrderingLambda(parameterExpression, propertyExpression, nullsOrdering);

            // For nullable properties the bool null flag is the primary key and the value the
            // secondary key, both in the requested direction. With NullsFirst the flag is "value
            // != null", so ascending puts nulls (false) first but descending puts them last.
            return InvokeThenByMethod(InvokeOrderByMethod(source, nullsOrderingBodyExpression, nullsTypes, direction), bodyExpression, types, direction);
        }

        // Non-nullable properties get a single ordering call.
        return InvokeOrderByMethod(source, bodyExpression, types, direction);
    }

    /// <summary>
    /// Builds a LINQ expression for additional sorting based on the specified property and direction.
    /// </summary>
    /// <param name="source">The source queryable that has already been sorted.</param>
    /// <param name="querySourceType">Query source runtime type.</param>
    /// <param name="property">The property to sort by.</param>
    /// <param name="direction">The sorting direction (ascending or descending).</param>
    /// <param name="collation">String collation for ordering.</param>
    /// <param name="nullsOrdering">Specify nulls sorting.</param>
    /// <returns>An <see cref="IQueryable"/> representing the additionally sorted query.</returns>
    /// <exception cref="ArgumentException">Thrown when the property is null or empty.</exception>    
    private static IOrderedQueryable InternalThenBy(
        IOrderedQueryable source,
        QuerySourceType querySourceType,
        string property,
        Direction direction,
        Collation collation,
        NullsOrdering nullsOrdering = NullsOrdering.NullsFirst)
    {
        ArgumentNullException.ThrowIfNull(source);
        ArgumentException.ThrowIfNullOrEmpty(property);

        var type = source.ElementType;

        var parameterExpression = Expression.Parameter(type);
        var propertyExpression = ExpressionBuilderUtilities.GetPropertyExpression(source, parameterExpression, property);

        var types = new[] { type, propertyExpression.Type };
        var bodyExpression = MakeOrderingLambda(parameterExpression, propertyExpression, querySourceType, collation);

        // first sort by null, unique sorting values go last (unique sorting values depends on the property type by default)
        if (TypeHelper.IsNullableType(propertyExpression.Type))
        {
            var nullsTypes = new[] { type, typeof(bool) };
            var nullsOrderExpression = MakeNullsOrderingLambda(parameterExpression, propertyExpression, nullsOrdering);

            // Same two-key pattern as the first ordering, but both keys are appended with ThenBy
            // to keep the existing ordering as the higher priority.
            return InvokeThenByMethod(InvokeThenByMethod(source, nullsOrderExpression, nullsTypes, direction), bodyExpression, types, direction);
        }

        return InvokeThenByMethod(source, bodyExpression, types, direction);
    }

    /// <summary>
    /// Invokes the "OrderBy" or "OrderByDescending" method on the source queryable based on the specified direction.
    /// </summary>
    /// <param name="source">The source queryable.</param>
    /// <param name="bodyExpression">The body expression representing the property by which to sort.</param>
    /// <param name="types">The types involved in the expression.</param>
    /// <param name="direction">The sorting direction (ascending or descending).</param>
    /// <returns>An <see cref="IOrderedQueryable"/> representing the sorted query.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the direction is unknown.</exception>
    private static IOrderedQueryable InvokeOrderByMethod(
        IQueryable source,
        UnaryExpression bodyExpression,
        Type[] types,
        Direction direction)
    {
        var methodName = GetOrderBySortingDirectionMethodName(direction);
        var sourceExpression = source.Expression;
        // Expression.Call with a type and method name finds the generic Queryable overload from
        // the type arguments; the quoted lambda matches its Expression<Func<...>> parameter.
        var orderByMethodCallExpression = Expression.Call(QueryableType, methodName, types, sourceExpression, bodyExpression);
        // Going through the provider keeps the call inside the expression tree, so a database
        // provider can translate it rather than running it in memory.
        return (IOrderedQueryable)source.Provider.CreateQuery(orderByMethodCallExpression);
    }

    /// <summary>
    /// Invokes the "ThenBy" or "ThenByDescending" method on the source ordered queryable based on the specified direction.
    /// </summary>
    /// <param name="source">The source ordered queryable.</param>
    /// <param name="bodyExpression">The body expression representing the property by which to sort.</param>
    /// <param name="types">The types involved in the expression.</param>
    /// <param name="direction">The sorting direction (ascending or descending).</param>
    /// <returns>An <see cref="IOrderedQueryable"/> representing the additionally sorted query.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the direction is unknown.</exception>
    private static IOrderedQueryable InvokeThenByMethod(
        IOrderedQueryable source,
        UnaryExpression bodyExpression,
        Type[] types,
        Direction direction)
    {
        string methodName = GetThenBySortingDirectionMethodName(direction);
        var sourceExpression = source.Expression;
        var orderByMethodCallExpression = Expression.Call(QueryableType, methodName, types, sourceExpression, bodyExpression);
        return (IOrderedQueryable)source.Provider.CreateQuery(orderByMethodCallExpression);
    }

    /// <summary>
    /// Creates a lambda expression for ordering based on the provided parameter and property expressions.
    /// </summary>
    /// <param name="parameterExpression">The parameter expression representing the lambda parameter.</param>
    /// <param name="propertyExpression">The property expression representing the property to order by.</param>
    /// <param name="sourceType">Query source runtime type.</param>
    /// <param name="collation">String collation for ordering.</param>
    /// <returns>A <see cref="UnaryExpression"/> representing the ordering lambda expression.</returns>
    private static UnaryExpression MakeOrderingLambda(
        ParameterExpression parameterExpression,
        Expression propertyExpression,
        QuerySourceType sourceType,
        Collation collation)
    {
        // Case-insensitive ordering compares lowered strings; any other type, or a case-sensitive
        // collation, orders by the raw value.
        if (propertyExpression.Type == typeof(string) && collation == Collation.Ci)
        {
            var toLowerExpression = Expression.Call(propertyExpression, StringTypeInfo.ToLowerMethodInfo);
            // In-memory queries would throw on ToLower for a null string, so the call is guarded
            // there; other providers get the bare call, whose null handling is left to
            // translation.
            Expression nullableToLowerExpression = sourceType == QuerySourceType.EnumerableQuery
                ? Expression.Condition(
                    Expression.NotEqual(propertyExpression, Expression.Constant(null, propertyExpression.Type)),
                    toLowerExpression,
                    propertyExpression)
                : toLowerExpression;

            // Quote is needed because Queryable methods take the lambda as an expression tree, not
            // as a compiled delegate.
            return Expression.Quote(Expression.Lambda(nullableToLowerExpression, parameterExpression));
        }

        return Expression.Quote(Expression.Lambda(propertyExpression, parameterExpression));
    }

    /// <summary>
    /// Builds a bool key that is false for the group meant to come first under ascending order:
    /// null rows for NullsFirst, non-null rows for NullsLast.
    /// </summary>
    private static UnaryExpression MakeNullsOrderingLambda(
        ParameterExpression parameterExpression,
        Expression propertyExpression,
        NullsOrdering nullsOrdering)
    {
        var nullConstantExpression = Expression.Constant(null, propertyExpression.Type);
        return Expression.Quote(Expression.Lambda(nullsOrdering switch
        {
            NullsOrdering.NullsFirst => Expression.NotEqual(propertyExpression, nullConstantExpression),
            NullsOrdering.NullsLast => Expression.Equal(propertyExpression, nullConstantExpression),
            _ => throw new ArgumentOutOfRangeException(nameof(nullsOrdering), nullsOrdering, "Unknown nulls ordering.")
        }, parameterExpression));
    }

    /// <summary>
    /// Gets the method name for ordering by sorting direction.
    /// </summary>
    /// <param name="direction">The sorting direction (ascending or descending).</param>
    /// <returns>The method name for ordering by sorting direction.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the direction is unknown.</exception>
    private static string GetOrderBySortingDirectionMethodName(Direction direction)
        => direction switch
        {
            Direction.Asc => MethodOrderBy,
            Direction.Desc => MethodOrderByDescending,
            _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Unknown sorting direction.")
        };

    /// <summary>
    /// Gets the method name for additional ordering by sorting direction.
    /// </summary>
    /// <param name="direction">The sorting direction (ascending or descending).</param>
    /// <returns>The method name for ordering by sorting direction.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the direction is unknown.</exception>
    private static string GetThenBySortingDirectionMethodName(Direction direction)
        => direction switch
        {
            Direction.Asc => MethodThenBy,
            Direction.Desc => MethodThenByDescending,
            _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Unknown sorting direction.")
        };
}
