using System.Globalization;
using System.Linq.Expressions;
using System.Numerics;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.TypeInfos;
using Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders.ToleranceComparisonBuilders;

public partial class NumberCompareExpressionBuilder
{
    /// <summary>
    /// Compares a numeric property (of type T or T?) with the predicate value. The tolerance is an
    /// absolute amount, rounded for integer types; like the DateTime comparison, Up widens the band
    /// above the value, Down below it and Both on both sides, and a zero tolerance or the None
    /// direction compares exactly. Bounds stop at the type's range.
    /// </summary>
    private Expression NumberCompare<T>(PredicateExpression expression, Expression propertyExpression)
        where T : struct, INumber<T>, IMinMaxValue<T>
    {
        var isNullable = TypeHelper.IsNullableType(propertyExpression.Type);

        if (expression.Value == null)
        {
            return CompareExpressionBuilder.NullCompareExpression(propertyExpression, expression.Operation, isNullable);
        }

        // Convert.ChangeType throws when the value is not a number of a convertible form.
        var value = (T)Convert.ChangeType(expression.Value, typeof(T), CultureInfo.InvariantCulture);

        var toleranceValue = TypeHelper.GetNumericTypeKind(typeof(T)) == NumericTypeKind.FloatingPoint
            ? expression.Tolerance
            : Math.Round(expression.Tolerance);
        var tolerance = T.CreateSaturating(toleranceValue);

        var lower = expression.ToleranceDirection is ToleranceDirection.Down or ToleranceDirection.Both
            ? value < T.MinValue + tolerance ? T.MinValue : value - tolerance
            : value;
        var upper = expression.ToleranceDirection is ToleranceDirection.Up or ToleranceDirection.Both
            ? value > T.MaxValue - tolerance ? T.MaxValue : value + tolerance
            : value;

        var compareExpression = T.IsZero(tolerance) || expression.ToleranceDirection == ToleranceDirection.None
            ? CompareExpressionBuilder.BuildCompareExpression(propertyExpression, value, expression.Operation)
            : CompareExpressionBuilder.BuildCompareExpressionWithTolerance(propertyExpression, lower, upper, expression.Operation);

        // Nullable properties get an explicit null test, so null rows match only NotEqual.
        return isNullable
            ? expression.Operation == Operation.NotEqual
                ? CompareExpressionBuilder.OrIsNull(propertyExpression, compareExpression)
                : CompareExpressionBuilder.AndNotNull(propertyExpression, compareExpression)
            : compareExpression;
    }
}
