/*
 * Builds numeric comparisons by closing a generic NumberCompare method over the property's
 * underlying type and calling it on this instance.
 */
using System.Linq.Expressions;
using System.Reflection;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders.ToleranceComparisonBuilders;

public partial class NumberCompareExpressionBuilder
{
    public Expression BuildNumberCompareExpression(Expression propertyExpression, PredicateExpression expression)
    {
        // A Nullable<T> property is reduced to T, so int? becomes int. Other types are used as
        // they are.
        var underlyingType = Nullable.GetUnderlyingType(propertyExpression.Type) ?? propertyExpression.Type;

        return (Expression)CompareWithToleranceMethod.MakeGenericMethod(underlyingType)
            .Invoke(this, [ expression, propertyExpression ])!;
    }

    /// <summary>
    /// Resolved once per type. The lookup finds the non-public instance method
    /// NumberCompare(PredicateExpression, Expression) and throws InvalidOperationException at type
    /// initialization if no such method exists.
    /// </summary>
    private static readonly MethodInfo CompareWithToleranceMethod =
        typeof(NumberCompareExpressionBuilder).GetMethod("NumberCompare", BindingFlags.NonPublic | BindingFlags.Instance,
            [typeof(PredicateExpression), typeof(Expression)])
        ?? throw new InvalidOperationException("Failed to get NumberCompare method");
}
