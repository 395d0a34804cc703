/*
 * Chooses the comparison builder from the tolerance kind of the property type: numeric types go to
 * the number builder, date types to the date builder, and any other type gives null so the caller
 * can handle it another way.
 */
using System.Linq.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.TypeInfos;
using Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders.ToleranceComparisonBuilders;

public class ToleranceCompareExpressionBuilder
{
    /// <summary>
    /// One instance of each builder is shared across all calls. DateTimeCompareExpressionBuilder
    /// has no instance fields.
    /// </summary>
    private static readonly NumberCompareExpressionBuilder ToleranceComparerBuilder = new();
    private static readonly DateTimeCompareExpressionBuilder DateTimeComparerBuilder = new();

    public static Expression? BuildCompareExpression(PredicateExpression expression, Expression propertyExpression)
    {
        return TypeHelper.GetToleranceType(propertyExpression.Type) switch
        {
            ToleranceType.Numeric => ToleranceComparerBuilder.BuildNumberCompareExpression(propertyExpression, expression),
            ToleranceType.DateTime => DateTimeComparerBuilder.BuildDateTimeCompareExpression(propertyExpression, expression),
            _ => null
        };
    }
}
