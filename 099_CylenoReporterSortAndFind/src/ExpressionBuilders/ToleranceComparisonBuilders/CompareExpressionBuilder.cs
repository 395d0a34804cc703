/*
 * Builds boolean expression-tree fragments for comparing a property with constants: exact
 * comparisons, half-open range comparisons for tolerance, fixed answers for null values, and
 * wrappers that add a null check. The date builder and the numeric path pass results through these
 * helpers and then wrap them with OrIsNull or AndNotNull when the property type is nullable. Each
 * constant is typed as the property's type, so the value must convert to that type or
 * Expression.Constant throws.
 */
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using System.Linq.Expressions;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders.ToleranceComparisonBuilders;

public class CompareExpressionBuilder
{
    /// <summary>
    /// Here left is the lower bound and right is the upper bound. Equal matches the half-open range
    /// left &lt;= x &lt; right, and NotEqual is its exact complement. For example, with left 10 and
    /// right 20, Equal keeps 10 and 19 and drops 20. GreaterThan and LessThanOrEqual compare with
    /// the upper bound, while GreaterThanOrEqual and LessThan compare with the lower bound.
    /// </summary>
    public static Expression BuildCompareExpressionWithTolerance(Expression propertyExpression, object? left, object? right, Operation operation)
    {
        // Expression.And and Expression.Or on bool operands build a logical And or Or that
        // evaluates both sides and does not short-circuit.
        return operation switch
        {
            Operation.Equal => Expression.And(
                Expression.LessThan(propertyExpression, Expression.Constant(right, propertyExpression.Type)),
                Expression.GreaterThanOrEqual(propertyExpression, Expression.Constant(left, propertyExpression.Type))
            ),
            Operation.NotEqual => Expression.Or(
                Expression.GreaterThanOrEqual(propertyExpression, Expression.Constant(right, propertyExpression.Type)),
                Expression.LessThan(propertyExpression, Expression.Constant(left, propertyExpression.Type))
            ),
            Operation.GreaterThan => Expression.GreaterThan(propertyExpression, Expression.Constant(right, propertyExpression.Type)),
            Operation.GreaterThanOrEqual => Expression.GreaterThanOrEqual(propertyExpression, Expression.Constant(left, propertyExpression.Type)),
            Operation.LessThan => Expression.LessThan(propertyExpression, Expression.Constant(left, propertyExpression.Type)),
            Operation.LessThanOrEqual => Expression.LessThanOrEqual(propertyExpression, Expression.Constant(right, propertyExpression.Type)),
            _ => throw new ArgumentOutOfRangeException(nameof(operation), operation, "Unsupported operation.")
        };
    }
    
    /// <summary>
    /// Compares the property with a single value. The value is not checked for null, so a caller
    /// with a null value should use NullCompareExpression instead.
    /// </summary>
    public static Expression BuildCompareExpression(Expression propertyExpression, object propertyValue, Operation operation)
    {
        return operation switch
        {
            Operation.Equal => Expression.Equal(propertyExpression, Expression.Constant(propertyValue, propertyExpression.Type)),
            Operation.NotEqual => Expression.NotEqual(propertyExpression, Expression.Constant(propertyValue, propertyExpression.Type)),
            Operation.LessThan => Expression.LessThan(propertyExpression, Expression.Constant(propertyValue, propertyExpression.Type)),
            Operation.LessThanOrEqual => Expression.LessThanOrEqual(propertyExpression, Expression.Constant(propertyValue, propertyExpression.Type)),
            Operation.GreaterThan => Expression.GreaterThan(propertyExpression, Expression.Constant(propertyValue, propertyExpression.Type)),
            Operation.GreaterThanOrEqual => Expression.GreaterThanOrEqual(propertyExpression, Expression.Constant(propertyValue, propertyExpression.Type)),
            _ => throw new ArgumentOutOfRangeException(nameof(operation), operation, "Unsupported operation.")
        };
    }
    
    /// <summary>
    /// When nullable is false, the property can never be null, so Equal becomes the constant false
    /// and NotEqual the constant true. Ordering comparisons with null are false whether or not the
    /// property is nullable.
    /// </summary>
    public static Expression NullCompareExpression(Expression propertyExpression, Operation operation, bool nullable)
    {
        return operation switch
        {
            Operation.Equal => nullable == false ? Expression.Constant(false) : Expression.Equal(propertyExpression, Expression.Constant(null, propertyExpression.Type)),
            Operation.NotEqual => nullable == false ? Expression.Constant(true) : Expression.NotEqual(propertyExpression, Expression.Constant(null, propertyExpression.Type)),
            Operation.LessThan or Operation.LessThanOrEqual or Operation.GreaterThan or Operation.GreaterThanOrEqual => Expression.Constant(false),
            _ => throw new ArgumentOutOfRangeException(nameof(operation), operation, "Unsupported operation.")
        };
    }
    
    /// <summary>
    /// Lets null rows pass as well. The date builder uses this for NotEqual on nullable properties,
    /// so a null counts as different from the value.
    /// </summary>
    public static Expression OrIsNull(Expression propertyExpression, Expression combineExpression)
    {
        return Expression.Or(
            Expression.Equal(propertyExpression, Expression.Constant(null, propertyExpression.Type)),
                combineExpression
            );
    }
    
    /// <summary>
    /// Keeps only non-null rows before applying combineExpression. The date builder uses this for
    /// every operation except NotEqual on nullable properties.
    /// </summary>
    public static Expression AndNotNull(Expression propertyExpression, Expression combineExpression)
    {
        return Expression.And(
            Expression.NotEqual(propertyExpression, Expression.Constant(null, propertyExpression.Type)),
                combineExpression
            );
    }
}
