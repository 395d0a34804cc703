/*
 * Turns a date predicate into an expression tree. A null value goes to the null rules, and an
 * exact comparison is used when there is no tolerance. Otherwise the tolerance is turned into a
 * unit, a span one tick short of that unit, and a lower and upper bound around the value, which
 * are passed to the range comparison. Nullable properties then get an extra null check.
 */
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.TypeInfos;
using System.Linq.Expressions;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders.ToleranceComparisonBuilders;

public class DateTimeCompareExpressionBuilder
{
    public Expression BuildDateTimeCompareExpression(Expression propertyExpression, PredicateExpression expression)
    {
        var isNullable = TypeHelper.IsNullableType(propertyExpression.Type);

        // null cannot be compared with a regular operators because HasValue property is not translated to sql queries
        if (expression.Value == null)
        {
            // For a non-nullable property, Equal becomes false and NotEqual becomes true.
            return CompareExpressionBuilder.NullCompareExpression(propertyExpression, expression.Operation, isNullable);
        }

        var toleranceDirection = expression.ToleranceDirection;
        // The tolerance is rounded to an integer, with midpoints going to the even number, so 2.5
        // gives 2 (Month). Only 1 to 6 select a unit, and any other result means None.
        var intensity = Convert.ToInt32(Math.Round(expression.Tolerance)) switch
        {
            1 => DateTimeTolerance.Year,
            2 => DateTimeTolerance.Month,
            3 => DateTimeTolerance.Day,
            4 => DateTimeTolerance.Hour,
            5 => DateTimeTolerance.Minute,
            6 => DateTimeTolerance.Second,
            _ => DateTimeTolerance.None
        };
        // A string value is parsed with the current culture. A value that cannot be converted
        // throws here.
        var comparableDateTime = Convert.ToDateTime(expression.Value);

        var toleranceValue = GetToleranceValue(intensity);
        var (left, right) = GetToleranceBounds(comparableDateTime, toleranceValue, toleranceDirection);

        // GetToleranceBounds returns the upper bound first, so Right (the lower bound) is passed
        // as left and Left (the upper bound) as right. With intensity or direction None, the
        // property is compared exactly with the value.
        var compareExpression = intensity == DateTimeTolerance.None || toleranceDirection == ToleranceDirection.None
            ? CompareExpressionBuilder.BuildCompareExpression(propertyExpression, comparableDateTime, expression.Operation)
            : CompareExpressionBuilder.BuildCompareExpressionWithTolerance(propertyExpression, right, left, expression.Operation);

        // For nullable properties, NotEqual also matches nulls, and every other operation excludes
        // them.
        return isNullable
            ? expression.Operation == Operation.NotEqual
                ? CompareExpressionBuilder.OrIsNull(propertyExpression, compareExpression)
                : CompareExpressionBuilder.AndNotNull(propertyExpression, compareExpression)
            : compareExpression;
    }
    
    /// <summary>
    /// Year and Month are fixed 365-day and 30-day spans and do not follow the calendar. Each span
    /// is one tick short of its unit.
    /// </summary>
    private static TimeSpan GetToleranceValue(DateTimeTolerance tolerance)
        => tolerance switch
        {
            DateTimeTolerance.Year => TimeSpan.FromDays(365) - TimeSpan.FromTicks(1),
            DateTimeTolerance.Month => TimeSpan.FromDays(30) - TimeSpan.FromTicks(1),
            DateTimeTolerance.Day => TimeSpan.FromDays(1) - TimeSpan.FromTicks(1),
            DateTimeTolerance.Hour => TimeSpan.FromHours(1) - TimeSpan.FromTicks(1),
            DateTimeTolerance.Minute => TimeSpan.FromMinutes(1) - TimeSpan.FromTicks(1),
            DateTimeTolerance.Second => TimeSpan.FromSeconds(1) - TimeSpan.FromTicks(1),
            _ => TimeSpan.Zero
        };
    
    /// <summary>
    /// The tuple is (upper, lower). With Day tolerance and value V, Equal covers V &lt;= x &lt;
    /// V+1d-1t for Up, V-1d+1t &lt;= x &lt; V+1t for Down, and V-1d+1t &lt;= x &lt; V+1d-1t for
    /// Both.
    /// </summary>
    private static (DateTime Left, DateTime Right) GetToleranceBounds(DateTime value, TimeSpan tolerance, ToleranceDirection toleranceDirectionType)
    {
        return toleranceDirectionType switch
        {
            ToleranceDirection.None => (value, value),
            ToleranceDirection.Up => (value + tolerance, value),
            ToleranceDirection.Down => (value + TimeSpan.FromTicks(1), value - tolerance),
            ToleranceDirection.Both => (value + tolerance, value - tolerance),
            _ => throw new ArgumentOutOfRangeException(nameof(toleranceDirectionType), toleranceDirectionType, "Unknown tolerance type.")
        };
    }
}
