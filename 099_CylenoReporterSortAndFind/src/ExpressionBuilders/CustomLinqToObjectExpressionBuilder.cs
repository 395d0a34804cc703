/*
 * Builds LINQ expression trees from a parsed filter tree and from a list of property names.
 * BuildFilter walks FilterExpression nodes recursively with one shared lambda parameter: aggregate
 * nodes combine their children with boolean operators, and predicate leaves dispatch through an
 * operation table to builders. Most builders run through GenerateExpression, which resolves a
 * dotted property path and wraps the test in a not-null guard for each step. GetValueExpression
 * converts values to the property type, enums on both sides compare as their underlying numbers,
 * and case-insensitive string predicates lower both operands. BuildSelect appends a
 * Queryable.Select that projects into a runtime-generated type, recursing into nested properties
 * behind null checks. Both public entry points log failures and surface them as
 * SortAndFindParseException.
 */
namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using Abstractions.Enums;
using Abstractions.Exceptions;
using Abstractions.Expressions;
using AnonymousType;
using ExpressionBuilders.ToleranceComparisonBuilders;
using Newtonsoft.Json.Linq;
using Serilog;
using TypeInfos;
using Cyleno.StructuredLogging;

/// <summary>
/// Holds no state besides the shared logger; each call builds new expression nodes from its
/// arguments.
/// </summary>
public static class CustomLinqToObjectExpressionBuilder
{
    /// <summary>
    /// Shared by both public entry points, which log every failure here before rethrowing or
    /// wrapping it.
    /// </summary>
    private static readonly ILogger Logger = LogProvider.GetLogger();
    
    /// <summary>
    /// Returns an untyped LambdaExpression whose single parameter has the source's element type and
    /// whose body is a bool expression. The lambda is only built here, not applied to the source.
    /// </summary>
    public static LambdaExpression BuildFilter(IQueryable source, FilterExpression expression)
    {
        try
        {
            // The same parameter node is passed through every recursive builder call, so all
            // leaves refer to one lambda parameter; a separate parameter per leaf would leave the
            // body referencing parameters the lambda does not declare.
            var parameterExpression = Expression.Parameter(source.ElementType, string.Empty);

            var body = BuildFilterExpression(source, parameterExpression, expression);

            return Expression.Lambda(body, parameterExpression);
        }
        catch (SortAndFindParseException e)
        {
            // Parse errors raised deeper already carry a specific message, so they are logged and
            // rethrown unchanged.
            Logger.Error(e);
            throw;
        }
        catch (Exception e)
        {
            // Other exceptions are wrapped with the original as inner exception. Examples are an
            // ArgumentNullException for a missing predicate, an ArgumentException from a
            // collection check, or an exception from an Expression factory method when operand
            // types do not fit.
            Logger.Error(e);
            throw new SortAndFindParseException("Unknown error occurred while parsing filter expression", e);
        }
    }

    /// <summary>
    /// Builds parameter != null &amp;&amp; inner. AndAlso short-circuits, so when the lambda runs
    /// over objects the inner member access or method call is never evaluated for a null parameter,
    /// and the test yields false instead of throwing NullReferenceException.
    /// </summary>
    private static Expression NotNullAnd(Expression parameter, Expression innerExpression)
    {
        return Expression.AndAlso(
            Expression.NotEqual(parameter, Expression.Constant(null)),
            innerExpression
        );
    }

    /// <summary>
    /// Returns the Queryable.Select call expression, not an executed query.
    /// </summary>
    public static Expression BuildSelect(IQueryable source, IEnumerable<string> properties)
    {
        try
        {
            return BuildSelectQuery(source, properties);
        }
        catch (SortAndFindParseException e)
        {
            Logger.Error(e);
            throw;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            throw new SortAndFindParseException("Unknown error occurred while parsing select expression");
        }
    }

    /// <summary>
    /// Projection takes three steps. AnonymousTypeInfoBuilder turns the requested names into a
    /// property tree rooted at the element type. BuildSelectQueryInternal turns that tree into a
    /// member-init body and its runtime type. The body is then wrapped in a lambda and a call to
    /// generic Queryable.Select, whose two type arguments are passed explicitly because the
    /// selector is untyped.
    /// </summary>
    private static Expression BuildSelectQuery(IQueryable source, IEnumerable<string> properties)
    {

        AnonymousTypePropertyInfo anonymousInfo = AnonymousTypeInfoBuilder.MakeAnonymousTypeInfoFrom(source.ElementType, properties);
        var parameterExpression = Expression.Parameter(source.ElementType);

        var (selectBody, selectType) = BuildSelectQueryInternal(parameterExpression, anonymousInfo);

        var selector = Expression.Lambda(selectBody, parameterExpression);

        // Calling Select on source.Expression appends the projection to the existing query tree,
        // so operators already in that tree stay in effect.
        var resultExpression = Expression.Call(
            typeof(Queryable),
            nameof(Queryable.Select),
            [ source.ElementType, selectType ],
            source.Expression, selector
        );
        
        return resultExpression;
    }

    /// <summary>
    /// Builds new T { F1 = x.F1, F2 = x.F2 == null ? null : new U { ... } } for one level of the
    /// property tree. It returns the body together with T, so the caller can use T as Select's
    /// result type or as a nested field's value.
    /// </summary>
    private static (Expression, Type) BuildSelectQueryInternal(Expression sourceExpression, AnonymousTypePropertyInfo info)
    {
        // Only the public fields of this generated type receive bindings.
        Type anonymousType = SelectAnonymousTypeBuilder.Build(info.Type.Name, info.InnerProperties);
        // sourceExpression: x

        List<MemberBinding> bindings = [];
        // sourceExpression: x => ...

        foreach (FieldInfo field in anonymousType.GetFields())
        {
            // A field without a matching entry in the property tree is skipped and keeps its
            // default value in every projected object.
            if (!info.InnerProperties.TryGetValue(field.Name, out AnonymousTypePropertyInfo? propInfo))
            {
                continue;
            }

            // PropertyOrField resolves the name on the current source expression's type. A name
            // that is not there throws ArgumentException, which BuildSelect wraps.
            Expression newSource = Expression.PropertyOrField(sourceExpression, field.Name);

            // newSource: x.Field

            if (propInfo.InnerProperties.Count > 0)
            {
                // A property with sub-properties becomes a nested projection, built recursively
                // with the member access as its source. The conditional yields a typed null when
                // the member itself is null, so a null x.Customer gives a null field instead of a
                // NullReferenceException.
                Expression newExpr = BuildSelectQueryInternal(newSource, propInfo).Item1;
                // newExpr: x.Field => new {...}
                newSource = Expression.Condition(
                    test: Expression.Equal(newSource, Expression.Constant(null, newSource.Type)),
                    ifTrue: Expression.Constant(value: null, type: newExpr.Type),
                    ifFalse: newExpr,
                    type: newExpr.Type
                );
            }

            // Expression.Bind rejects a value whose type is not assignable to the field's type.
            bindings.Add(Expression.Bind(field, newSource));
        }

        // MemberInit needs a parameterless constructor to create the instance before the bindings
        // are assigned, hence the exception when there is none.
        System.Reflection.ConstructorInfo? constructorInfo = anonymousType.GetConstructor(Type.EmptyTypes);
        if (constructorInfo is null)
        {
            throw new InvalidOperationException();
        }

        Expression selectBody = Expression.MemberInit(Expression.New(constructorInfo), bindings);
        return (selectBody, anonymousType);
    }

    /// <summary>
    /// Walks the filter tree depth-first: aggregate nodes recurse into their items and combine the
    /// results, and any other node is treated as a predicate leaf. A non-aggregate node that is not
    /// a PredicateExpression becomes null through the as cast. BuildSimpleExpression then throws
    /// ArgumentNullException, which BuildFilter wraps.
    /// </summary>
    private static Expression BuildFilterExpression(IQueryable source, ParameterExpression parameterExpression, FilterExpression expression)
    {
        // Only these four operations are accepted on an aggregate node.
        static bool IsAggregateOperation(Operation operation) =>
            operation is Operation.And or Operation.Or or Operation.Xor or Operation.Not;

        ArgumentNullException.ThrowIfNull(expression);

        // An operation left at None is rejected for both aggregate and predicate nodes.
        if (expression.Operation == Operation.None)
        {
            throw new SortAndFindParseException($"\"{nameof(expression.Operation)}\" parameter is missing");
        }

        if (expression is AggregateFilterExpression aggregateExpression)
        {
            if (!IsAggregateOperation(aggregateExpression.Operation))
            {
                throw new SortAndFindParseException($"Failed to filter the data. " +
                                                    $"{nameof(aggregateExpression.Operation)} cannot be " +
                                                    $"\"{aggregateExpression.Operation}\".");
            }

            // Every child is built before combining, so an invalid leaf anywhere in the group
            // aborts the whole filter with that leaf's exception.
            Expression[] bodyExpressions = aggregateExpression.Items
                .Select(e => BuildFilterExpression(source, parameterExpression, e))
                .ToArray();

            // Zero items give the constant test 1 == 1, so an empty group matches every element.
            // One item is returned as is, or negated for Not. Longer lists fold from the left: And
            // over a, b, c gives (a & b) & c, and Not over a, b, c gives !(!(a & b) & c), since
            // each fold step negates its own pair.
            return bodyExpressions.Length switch
            {
                0 => Expression.Equal(Expression.Constant(1), Expression.Constant(1)),
                1 => aggregateExpression.Operation == Operation.Not ? Expression.Not(bodyExpressions[0]) : bodyExpressions[0],
                2 => BuildCombinedExpression(aggregateExpression.Operation, bodyExpressions[0], bodyExpressions[1]),
                _ => bodyExpressions.Aggregate((left, right) =>
                    BuildCombinedExpression(aggregateExpression.Operation, left, right))
            };
        }
        
        return BuildSimpleExpression(source, parameterExpression, expression as PredicateExpression, expression.Operation);
    }

    /// <summary>
    /// Maps a grouping operation to a binary node. And, Or and Xor are the non-short-circuit forms,
    /// which act as logical operators on bool operands and evaluate both sides; AndAlso and OrElse
    /// short-circuit. Not is the negation of And over the pair.
    /// </summary>
    private static Expression BuildCombinedExpression(Operation operation, Expression left, Expression right)
    {
        return operation switch
        {
            Operation.Xor => Expression.ExclusiveOr(left, right),
            Operation.AndAlso => Expression.AndAlso(left, right),
            Operation.OrElse => Expression.OrElse(left, right),
            Operation.Not => Expression.Not(Expression.And(left, right)),
            Operation.And => Expression.And(left, right),
            Operation.Or => Expression.Or(left, right),
            _ => throw new SortAndFindParseException("Unknown grouping operator \"" + operation + "\"")
        };
    }

    /// <summary>
    /// Handles one predicate leaf. ExpressionBuilderUtilities validates the property path, then the
    /// builder is looked up for the operation passed in and called with the shared parameter.
    /// </summary>
    private static Expression BuildSimpleExpression(IQueryable source, ParameterExpression parameterExpression,
        PredicateExpression? predicateExpression, Operation operation)
    {
        ArgumentNullException.ThrowIfNull(predicateExpression);

        if (!ExpressionBuilderUtilities.ValidateProperty(predicateExpression.Property))
        {
            throw new SortAndFindParseException("Invalid expression property \"" + predicateExpression.Property + "\"");
        }

        if (operation == Operation.None)
        {
            predicateExpression.Operation = Operation.Like;
        }

        Func<IQueryable, ParameterExpression, PredicateExpression, Expression> builderFunction = GetExpressionBuilderFunc(operation);

        return builderFunction(source, parameterExpression, predicateExpression);
    }

    /// <summary>
    /// Six null/empty operations share one builder, which switches on the predicate's own
    /// Operation; each other operation has its own builder. An unknown operation fails here before
    /// any property is resolved.
    /// </summary>
    private static Func<IQueryable, ParameterExpression, PredicateExpression, Expression> GetExpressionBuilderFunc(Operation operation)
    {
        return operation switch
        {
            Operation.Equals => BuildEqualsExpression,
            Operation.NotEquals => BuildNotEqualsExpression,
            Operation.LessThen => BuildLessThanExpression,
            Operation.LessThenOrEqual => BuildLessThanOrEqualExpression,
            Operation.GreaterThen => BuildGreaterThanExpression,
            Operation.GreaterThenOrEqual => BuildGreaterThanOrEqualExpression,
            Operation.In => BuildInExpression,
            Operation.Like => BuildLikeExpression,
            Operation.Begins => BuildBeginsExpression,
            Operation.Ends => BuildEndsExpression,
            Operation.Contains => BuildContainsExpression,
            Operation.Subset => BuildSubsetExpression,
            Operation.Superset => BuildSupersetExpression,
            Operation.IsNull or Operation.IsNotNull or Operation.IsEmpty or Operation.IsNotEmpty or
                Operation.IsNullOrEmpty or Operation.IsNotNullOrEmpty => BuildIsNullOrEmptyExpression,
            _ => throw new SortAndFindParseException("Unknown operator " + operation)
        };
    }

    /// <summary>
    /// Chooses the test by the leaf property's type. Collections are checked with Enumerable.Any,
    /// strings against null and the empty string, and other types only against null, with constant
    /// results for non-nullable types.
    /// </summary>
    private static Expression BuildIsNullOrEmptyExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyExpression, expression) =>
        {
            if (propertyExpression.Type != typeof(string))
            {
                // For a List<int> property, IsEmpty builds Enumerable.Any<int>(x.P) == false,
                // taking int from the enumerable interface found here. Null operations are
                // rejected for collections.
                Type? enumerableType = ExpressionBuilderUtilities.GetEnumerableType(propertyExpression.Type);

                if (enumerableType != null)
                {
                    return expression.Operation switch
                    {
                        Operation.IsEmpty => Expression.Equal(
                            Expression.Call(typeof(Enumerable), nameof(Enumerable.Any), [ enumerableType.GetGenericArguments()[0] ], propertyExpression),
                            Expression.Constant(false)
                        ),
                        Operation.IsNotEmpty => Expression.Equal(
                            Expression.Call(typeof(Enumerable), nameof(Enumerable.Any), [ enumerableType.GetGenericArguments()[0] ], propertyExpression),
                            Expression.Constant(true)
                        ),
                        _ => throw new SortAndFindParseException(
                            $"\"{expression.Operation}\" operation is not supported for collection properties.")
                    };
                }
                
                // A non-string, non-collection value can never be empty, so IsEmpty is constant
                // false and IsNotEmpty constant true. Null tests compare with null only for types
                // TypeHelper reports as nullable. For a plain int, IsNull and IsNullOrEmpty are
                // constant false, and IsNotNull and IsNotNullOrEmpty constant true.
                var isNullableType = TypeHelper.IsNullableType(propertyExpression.Type);

                return expression.Operation switch
                {
                    Operation.IsEmpty => Expression.Constant(false),
                    Operation.IsNotEmpty => Expression.Constant(true),
                    Operation.IsNull or Operation.IsNullOrEmpty => isNullableType ? Expression.Equal(propertyExpression, Expression.Constant(null)) : Expression.Constant(false),
                    Operation.IsNotNull or Operation.IsNotNullOrEmpty => isNullableType ? Expression.NotEqual(propertyExpression, Expression.Constant(null)) : Expression.Constant(true),
                    _ => throw new ArgumentOutOfRangeException(nameof(expression.Operation), expression.Operation, "Unsupported operation.")
                };
            }
            
            // For strings, both emptiness and nullness are real. IsNullOrEmpty may use the
            // non-short-circuit Or because neither comparison dereferences the string.
            return expression.Operation switch
            {
                Operation.IsEmpty => Expression.Equal(propertyExpression, Expression.Constant(string.Empty)),
                Operation.IsNotEmpty => Expression.NotEqual(propertyExpression, Expression.Constant(string.Empty)),
                Operation.IsNull => Expression.Equal(propertyExpression, Expression.Constant(null)),
                Operation.IsNotNull => Expression.NotEqual(propertyExpression, Expression.Constant(null)),
                Operation.IsNullOrEmpty => Expression.Or(Expression.Equal(propertyExpression, Expression.Constant(null)),
                    Expression.Equal(propertyExpression, Expression.Constant(string.Empty))),
                Operation.IsNotNullOrEmpty => Expression.AndAlso(Expression.NotEqual(propertyExpression, Expression.Constant(null)),
                    Expression.NotEqual(propertyExpression, Expression.Constant(string.Empty))),
                _ => throw new ArgumentOutOfRangeException(nameof(expression.Operation), expression.Operation, "Unsupported operation.")
            };
        });
    }

    /// <summary>
    /// Rewrites the caller's property and value expressions through ref, turning p == v into
    /// p.ToLower() == v.ToLower() for case-insensitive string predicates. It is skipped when Value
    /// is null, because ToLower on a null constant would throw when the lambda runs.
    /// GenerateExpression guards a null property under the same condition.
    /// </summary>
    private static void ApplyStringCompareCollation(ref Expression propertyExpression, ref Expression valueExpression, PredicateExpression? expression)
    {
        // check for comparison with null
        if (propertyExpression.Type == typeof(string) && expression?.Collation == Collation.CaseInsensitive && expression.Value != null)
        {
            MethodInfo toLowerMethodInfo = StringTypeInfo.ToLowerMethodInfo;

            //in case if property string
            propertyExpression = Expression.Call(propertyExpression, toLowerMethodInfo);

            // value to compare
            valueExpression = Expression.Call(valueExpression, toLowerMethodInfo);
        }
    }

    /// <summary>
    /// Calls a string instance method on the property with the value as argument. Collation is
    /// applied to copies, so the null guard tests the unlowered property: x.Name != null &amp;&amp;
    /// x.Name.ToLower().M(v.ToLower()).
    /// </summary>
    private static Expression ApplyStringOperation(Expression propertyExpression, Expression valueExpression, MethodInfo operation, PredicateExpression? expression)
    {
        Expression newPropertyExpression = propertyExpression;
        Expression newValueExpression = valueExpression;

        ApplyStringCompareCollation(ref newPropertyExpression, ref newValueExpression, expression);
        
        return NotNullAnd(propertyExpression, Expression.Call(newPropertyExpression, operation, newValueExpression));
    }

    /// <summary>
    /// A tolerance comparison takes precedence whenever ToleranceCompareExpressionBuilder returns
    /// one, and it is used as is, without enum conversion or collation. Otherwise both sides are
    /// brought to one type. For an enum property over int with value 2, the result is (int)x.Status
    /// == 2 when the converted value is also enum-typed.
    /// </summary>
    private static Expression BuildEqualsExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyAccessExpression, expression) =>
        {
            //fuzzy
            Expression? compareExpression = ToleranceCompareExpressionBuilder.BuildCompareExpression(expression, propertyAccessExpression);

            if (compareExpression is not null)
            {
                return compareExpression;
            }

            // no fuzzy

            Expression valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

            // The property is converted after the value because GetValueExpression needs the
            // original property type. Converting both enum sides to the underlying type keeps
            // Expression.Equal from rejecting mismatched operands.
            Expression newPropertyExpression = ConvertEnumExpression(propertyAccessExpression);

            ApplyStringCompareCollation(ref newPropertyExpression, ref valueExpression, expression);

            return Expression.Equal(newPropertyExpression, valueExpression);
        });
    }

    /// <summary>
    /// Same structure as equality, but the fallback also matches null members. An int? property
    /// with Value 5 gives x.P != 5 | x.P == null. With Value null, or for a non-nullable value type
    /// such as int, only the plain != is built, because a typed null constant of int cannot be
    /// created.
    /// </summary>
    private static Expression BuildNotEqualsExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyAccessExpression, expression) =>
        {
            var compareExpression = ToleranceCompareExpressionBuilder.BuildCompareExpression(expression, propertyAccessExpression);

            if (compareExpression is not null)
            {
                return compareExpression;
            }
            
            var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

            Expression newPropertyExpression = ConvertEnumExpression(propertyAccessExpression);

            ApplyStringCompareCollation(ref newPropertyExpression, ref valueExpression, expression);

            // Value or property could be null (database value could be null also), thus we need additional check for nulls
            return expression.Value is null || (valueExpression.Type.IsValueType && Nullable.GetUnderlyingType(valueExpression.Type) is null)
                ? Expression.NotEqual(newPropertyExpression, valueExpression)
                : Expression.Or(Expression.NotEqual(newPropertyExpression, valueExpression),
                    Expression.Equal(newPropertyExpression, Expression.Constant(null, valueExpression.Type)));
        });
    }

    /// <summary>
    /// Ordering comparisons follow the equality pattern: tolerance builder first, then value
    /// conversion, enum-to-number conversion and collation. In the fallback, operand types without
    /// a &lt; operator, such as string, make Expression.LessThan throw, and BuildFilter wraps that.
    /// </summary>
    private static Expression BuildLessThanExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyAccessExpression, expression) =>
        {
            var compareExpression = ToleranceCompareExpressionBuilder.BuildCompareExpression(expression, propertyAccessExpression);

            if (compareExpression is not null)
            {
                return compareExpression;
            }
            
            var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

            Expression newPropertyExpression = ConvertEnumExpression(propertyAccessExpression);

            ApplyStringCompareCollation(ref newPropertyExpression, ref valueExpression, expression);

            return Expression.LessThan(newPropertyExpression, valueExpression);
        });
    }

    /// <summary>
    /// Enum properties compare by underlying value, so for members with values 0, 1 and 3, Status
    /// &lt;= 2 matches the first two.
    /// </summary>
    private static Expression BuildLessThanOrEqualExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyAccessExpression, expression) =>
        {
            var compareExpression = ToleranceCompareExpressionBuilder.BuildCompareExpression(expression, propertyAccessExpression);

            if (compareExpression is not null)
            {
                return compareExpression;
            }
            
            var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

            Expression newPropertyExpression = ConvertEnumExpression(propertyAccessExpression);

            ApplyStringCompareCollation(ref newPropertyExpression, ref valueExpression, expression);

            return Expression.LessThanOrEqual(newPropertyExpression, valueExpression);
        });
    }

    /// <summary>
    /// On nullable properties the comparison is lifted to return bool, so a null member compares as
    /// false and is never matched.
    /// </summary>
    private static Expression BuildGreaterThanExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyAccessExpression, expression) =>
        {
            var compareExpression = ToleranceCompareExpressionBuilder.BuildCompareExpression(expression, propertyAccessExpression);

            if (compareExpression is not null)
            {
                return compareExpression;
            }
            
            var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

            Expression newPropertyExpression = ConvertEnumExpression(propertyAccessExpression);

            ApplyStringCompareCollation(ref newPropertyExpression, ref valueExpression, expression);

            return Expression.GreaterThan(newPropertyExpression, valueExpression);
        });
    }

    /// <summary>
    /// With Value null on a nullable property the value is a typed null constant, so the lifted
    /// comparison is false for every element.
    /// </summary>
    private static Expression BuildGreaterThanOrEqualExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression, (propertyAccessExpression, expression) =>
        {
            var compareExpression = ToleranceCompareExpressionBuilder.BuildCompareExpression(expression, propertyAccessExpression);

            if (compareExpression is not null)
            {
                return compareExpression;
            }
            
            var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

            Expression newPropertyExpression = ConvertEnumExpression(propertyAccessExpression);

            ApplyStringCompareCollation(ref newPropertyExpression, ref valueExpression, expression);

            return Expression.GreaterThanOrEqual(newPropertyExpression, valueExpression);
        });
    }

    /// <summary>
    /// Like passes the same string method as the string branch of BuildContainsExpression, so for
    /// string properties the two operations build identical expressions.
    /// </summary>
    private static Expression BuildLikeExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression,
            (propertyExpression, expr) =>
            {
                // The type check precedes value conversion, so a non-string property fails with
                // this message instead of a conversion error.
                if (propertyExpression.Type != typeof(string))
                {
                    throw new SortAndFindParseException("\"Like\" operation is only available for string properties");
                }

                var valueExpression = GetValueExpression(expr.Value, propertyExpression);

                return ApplyStringOperation(propertyExpression, valueExpression, StringTypeInfo.ContainsMethodInfo, expr);
            });
    }

    /// <summary>
    /// Builds x.P != null &amp;&amp; x.P.M(v) with StringTypeInfo.StartsWithMethodInfo as M,
    /// lowering both sides first under case-insensitive collation.
    /// </summary>
    private static Expression BuildBeginsExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression,
            (propertyAccessExpression, expression) =>
            {
                if (propertyAccessExpression.Type != typeof(string))
                {
                    throw new SortAndFindParseException("\"Begins\" operation is only available for string properties");
                }

                var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

                return ApplyStringOperation(propertyAccessExpression, valueExpression, StringTypeInfo.StartsWithMethodInfo, expression);
            });
    }

    /// <summary>
    /// Same shape as Begins, using StringTypeInfo.EndsWithMethodInfo.
    /// </summary>
    private static Expression BuildEndsExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        return GenerateExpression(source, parameterExpression, predicateExpression,
            (propertyAccessExpression, expression) =>
            {
                if (propertyAccessExpression.Type != typeof(string))
                {
                    throw new SortAndFindParseException("\"Ends\" operation is only available for string properties");
                }

                var valueExpression = GetValueExpression(expression.Value, propertyAccessExpression);

                return ApplyStringOperation(propertyAccessExpression, valueExpression, StringTypeInfo.EndsWithMethodInfo, expression);
            });
    }

    /// <summary>
    /// Yields one equality test per value for a scalar property, lazily: nothing runs until the
    /// caller enumerates, including the conversions that can throw. The lowered left side is built
    /// once and reused. For a string property with values "A" and "b" under case-insensitive
    /// collation, it yields x.P.ToLower() == "A".ToLower() and x.P.ToLower() == "b".ToLower().
    /// </summary>
    internal static IEnumerable<Expression> GenerateInExpressionsFromArray(Expression propertyExpression, IEnumerable values, PredicateExpression expression)
    {
        Type propertyType = propertyExpression.Type;
        bool isStringType = propertyType == typeof(string);
        Expression leftExpression = isStringType && expression.Collation == Collation.CaseInsensitive
            ? Expression.Call(propertyExpression, StringTypeInfo.ToLowerMethodInfo)
            : propertyExpression;

        foreach (object value in values)
        {
            // A null value throws here unless the property type is nullable.
            var convertedValueExpression = GetValueExpression(value, propertyExpression);
            if (isStringType && expression.Collation == Collation.CaseInsensitive )
            {
                convertedValueExpression = Expression.Call(convertedValueExpression, StringTypeInfo.ToLowerMethodInfo);
            }
            
            yield return Expression.Equal(ConvertEnumExpression(leftExpression), convertedValueExpression);
        }
    }

    /// <summary>
    /// For a collection property, yields Any(x.P, item =&gt; item == value) for each value, so an
    /// element matches if its collection holds at least one value. The element type falls back to
    /// object when the enumerable type has no generic argument.
    /// </summary>
    internal static IEnumerable<Expression> GenerateInExpressionsFromSubquery(Expression propertyExpression, IEnumerable values, PredicateExpression expression)
    {
        Type enumerableType = ExpressionBuilderUtilities.GetEnumerableType(propertyExpression.Type)
            ?? throw new ArgumentException("Property is not a collection", nameof(propertyExpression));
        Type propertyElementType = enumerableType.GenericTypeArguments.FirstOrDefault() ?? typeof(object);

        foreach (object value in values)
        {
            LambdaExpression lambdaExpression = GenerateCollectionLambda(value, propertyElementType, expression);

            yield return Expression.Call(typeof(Enumerable), nameof(Enumerable.Any), [ propertyElementType ], propertyExpression, lambdaExpression);
        }
    }

    /// <summary>
    /// Builds an OR over one test per value. Values 1, 2, 3 on an int property give (x.P == 1 ||
    /// x.P == 2) || x.P == 3, and on a collection property each test is an Any over it. OrElse
    /// folding stops evaluation at the first match.
    /// </summary>
    private static Expression BuildInExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        if (predicateExpression.Value == null)
        {
            throw new SortAndFindParseException("Parameter \"value\" cannot be null");
        }
        
        if (predicateExpression.Value is not IEnumerable values)
        {
            throw new SortAndFindParseException("Provided value for \"in\" operator is not a valid collection");
        }

        Expression propertyExpression = ExpressionBuilderUtilities.GetPropertyExpression(source, parameterExpression,
            predicateExpression.Property);

        Type propertyType = propertyExpression.Type;
        Type? propertyEnumerableType = ExpressionBuilderUtilities.GetEnumerableType(propertyType);

        var isStringType = propertyType == typeof(string);

        Expression? expression = null;

        // A JArray is converted with ToObject<object[]> before enumeration; a null result counts
        // as no values.
        if (values is JArray jArray)
        {
            values = jArray.ToObject<object[]>() ?? [];
        }

        // Both generators are lazy, so their conversion errors surface inside the loop below.
        var subexpressions = propertyEnumerableType != null
            ? GenerateInExpressionsFromSubquery(propertyExpression, values, predicateExpression)
            : GenerateInExpressionsFromArray(propertyExpression, values, predicateExpression);

        foreach (Expression innerExpression in subexpressions)
        {
            expression = expression is null
                ? innerExpression
                : Expression.OrElse(expression, innerExpression);
        }

        // With no values no element can be in the set, so the result is constant false.
        if (expression is null)
        {
            return Expression.Constant(false, typeof(bool));
        }
        
        // String and nullable properties get an outer not-null guard, so the equality tests, which
        // may call ToLower on the property, never run on a null member.
        if (isStringType || TypeHelper.IsNullableType(propertyType))
        {
            return NotNullAnd(propertyExpression, expression);
        }

        return expression;
    }

    /// <summary>
    /// Builds item =&gt; item == value for one element of a collection. The item itself is the
    /// compared operand, and the value is converted using the parameter's type. A null value is
    /// accepted only for nullable element types, and because the parameter is not a member access,
    /// the error then names no property.
    /// </summary>
    private static LambdaExpression GenerateCollectionLambda(object? value, Type propertyType, PredicateExpression expression)
    {
        /*  item => item.Prop == val   */

        // construct 'item'
        var parameterExpression = Expression.Parameter(propertyType);
        // item.Prop
        Expression propertyExpression = ConvertEnumExpression(parameterExpression);
        // val
        Expression valueExpression = GetValueExpression(value, parameterExpression);

        ApplyStringCompareCollation(ref propertyExpression, ref valueExpression, expression);
        
        return Expression.Lambda(Expression.Equal(propertyExpression, valueExpression), parameterExpression);
    }

    /// <summary>
    /// Builds v =&gt; (T)v == outer. v has the type given as propertyType, T is valueType, and
    /// outer is a parameter of the enclosing lambda, so the inner lambda closes over it. Subset
    /// passes the value collection's element type and the property's item type, so boxed values in
    /// an object[] are unboxed to the item type before comparing.
    /// </summary>
    private static LambdaExpression GenerateCollectionLambdaReverseCast(Expression valueExpression, Type propertyType, Type valueType, PredicateExpression expression)
    {
        /*  item => item.Prop == val   */

        // construct 'item'
        var parameterExpression = Expression.Parameter(propertyType);
        // item.Prop
        Expression propertyExpression = Expression.Convert(parameterExpression, valueType);

        ApplyStringCompareCollation(ref propertyExpression, ref valueExpression, expression);

        return Expression.Lambda(Expression.Equal(propertyExpression, valueExpression), parameterExpression);
    }

    /// <summary>
    /// On a collection property, Contains means the collection holds the value, for example
    /// Any(x.Tags, t =&gt; t == "red"), using Queryable instead of Enumerable when the property
    /// type is also queryable. On a string property it builds the same expression as Like; other
    /// types are rejected.
    /// </summary>
    private static Expression BuildContainsExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        Expression propertyExpression = ExpressionBuilderUtilities.GetPropertyExpression(source, parameterExpression, predicateExpression.Property);

        Type? propertyEnumerableType = ExpressionBuilderUtilities.GetEnumerableType(propertyExpression.Type);
        Type? propertyQueryableType = ExpressionBuilderUtilities.GetQueryableType(propertyExpression.Type);

        // collection
        if (propertyEnumerableType != null)
        {
            var methodName = "Any";

            var enumeratorType = typeof(Enumerable);
            if (propertyQueryableType != null)
            {
                enumeratorType = typeof(Queryable);
            }

            Type genericArgument = propertyEnumerableType.GetGenericArguments()[0];
            LambdaExpression lambdaExpression = GenerateCollectionLambda(predicateExpression.Value, genericArgument, predicateExpression);
            return Expression.Call(enumeratorType, methodName,
                [ genericArgument ], propertyExpression, lambdaExpression);
        }
        
        // string (since strings are also IEnumerable, but we have a special approach for them
        if (propertyExpression.Type != typeof(string))
        {
            throw new SortAndFindParseException("Property must be string or collection to use with \"contains\" operator");
        }

        Expression valueExpression = GetValueExpression(predicateExpression.Value, propertyExpression);

        return ApplyStringOperation(propertyExpression, valueExpression, StringTypeInfo.ContainsMethodInfo, predicateExpression);
    }

    /// <summary>
    /// Tests that every item of the collection property is among the supplied values: All(x.P, p
    /// =&gt; values.Any(v =&gt; (T)v == p)). Property [1, 2] with value [1, 2, 3] gives true, and
    /// [1, 4] gives false. An empty property collection gives true, since All over no items is
    /// true.
    /// </summary>
    private static Expression BuildSubsetExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        if (predicateExpression.Value == null)
        {
            throw new SortAndFindParseException("Parameter \"value\" cannot be null");
        }

        Expression propertyExpression = ExpressionBuilderUtilities.GetPropertyExpression(source, parameterExpression, predicateExpression.Property);

        Type? propertyEnumerableType = ExpressionBuilderUtilities.GetEnumerableType(propertyExpression.Type);
        Type? propertyQueryableType = ExpressionBuilderUtilities.GetQueryableType(propertyExpression.Type);

        // collection
        if (propertyEnumerableType != null)
        {
            var enumeratorType = typeof(Enumerable);
            if (propertyQueryableType != null)
            {
                enumeratorType = typeof(Queryable);
            }

            Type itemType = propertyEnumerableType.GetGenericArguments()[0];

            object value = predicateExpression.Value;

            // JSON tokens are converted one by one to the property's item type into an object[].
            // The element type found for that array below is what the inner Any ranges over.
            if (predicateExpression.Value is JArray jArray)
            {
                value = jArray.Select(t => t.ToObject(itemType))
                    .ToArray();
            }

            if (value == null)
            {
                throw new SortAndFindParseException("Parameter \"value\" is not a collection");	
            }

            Type valueType = value.GetType();
            Type? valueEnumerableType = ExpressionBuilderUtilities.GetEnumerableType(valueType);

            if (valueEnumerableType == null)
            {
                throw new SortAndFindParseException("Provided value for \"subset\" operator is not a collection");
            }

            Type genericArgumentValue = valueEnumerableType.GetGenericArguments()[0];

            // Rejects a value that yields no element, using one MoveNext on a fresh enumerator.
            if (value is not IEnumerable enumerable || !enumerable.GetEnumerator().MoveNext())
            {
                throw new SortAndFindParseException("Provided value for \"subset\" operator is not a valid collection");
            }
            
            ParameterExpression valueParameterExpression = Expression.Parameter(itemType);
            LambdaExpression valueLambdaExpression = GenerateCollectionLambdaReverseCast(valueParameterExpression, genericArgumentValue, itemType, predicateExpression);
            // The value collection is embedded as a constant of its runtime type, so the built
            // tree keeps a reference to that object.
            LambdaExpression lambdaExpression = Expression.Lambda(Expression.Call(enumeratorType,
                nameof(Enumerable.Any), [ genericArgumentValue ], Expression.Constant(value, valueType), valueLambdaExpression), valueParameterExpression);

            return Expression.Call(enumeratorType, nameof(Enumerable.All), [ itemType ], propertyExpression, lambdaExpression);
        }

        throw new SortAndFindParseException("Provided property for \"subset\" operator is not a collection");
    }

    /// <summary>
    /// Tests that the collection property holds every supplied value, with one Any per value folded
    /// by AndAlso. Values "a" and "b" give Any(x.P, i =&gt; i == "a") &amp;&amp; Any(x.P, i =&gt; i
    /// == "b"), so ["a", "b", "c"] matches and ["a"] does not. The value checks run before the
    /// property is resolved.
    /// </summary>
    private static Expression BuildSupersetExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression predicateExpression)
    {
        if (predicateExpression.Value == null)
        {
            throw new SortAndFindParseException("Parameter \"value\" cannot be null");
        }

        Type valueType = predicateExpression.Value!.GetType();
        Type? valueEnumerableType = ExpressionBuilderUtilities.GetEnumerableType(valueType);

        if (valueEnumerableType == null)
        {
            throw new SortAndFindParseException("Provided value for \"superset\" operator is not a collection");
        }

        if (predicateExpression.Value is not IEnumerable enumerable)
        {
            throw new SortAndFindParseException("Provided value for \"superset\" operator is not a valid collection");
        }
        
        Expression propertyExpression = ExpressionBuilderUtilities.GetPropertyExpression(source, parameterExpression, predicateExpression.Property);

        Type? propertyEnumerableType = ExpressionBuilderUtilities.GetEnumerableType(propertyExpression.Type);
        Type? propertyQueryableType = ExpressionBuilderUtilities.GetQueryableType(propertyExpression.Type);

        Expression? superset = null;

        // collection
        if (propertyEnumerableType != null)
        {
            var enumeratorType = typeof(Enumerable);
            if (propertyQueryableType != null)
            {
                enumeratorType = typeof(Queryable);
            }

            Type propertyItemType = propertyEnumerableType.GetGenericArguments()[0];

            // For all of the values in array we need to check if the property has that value
            foreach (object value in enumerable)
            {
                // In case the value is JValue, we need to extract value from it.
                object? valueToCheck = value;
                
                // JSON scalars arrive as JValue tokens, and their wrapped CLR value is what gets
                // converted to the item type; other values pass through unchanged.
                if (value is JValue jValue)
                {
                    valueToCheck = jValue.Value;
                }

                LambdaExpression lambdaExpression = GenerateCollectionLambda(valueToCheck, propertyItemType, predicateExpression);

                Expression subExpression = Expression.Call(enumeratorType, nameof(Enumerable.Any), [ propertyItemType ], propertyExpression, lambdaExpression);
                superset = superset == null ? subExpression : Expression.AndAlso(superset, subExpression);
            }

            return superset!;
        }

        throw new SortAndFindParseException("Provided property for \"superset\" operator is not a collection");
    }

    /// <summary>
    /// Shared frame for most leaf builders. The access chain is pushed onto a stack, so the element
    /// GetPropertiesAccessChain returns last is popped first and handed to the generator. Each
    /// remaining element then wraps the result in a guard, making the first-returned element the
    /// outermost one. A chain x.a, x.a.b, x.a.b.c gives x.a != null &amp;&amp; (x.a.b != null
    /// &amp;&amp; test(x.a.b.c)).
    /// </summary>
    private static Expression GenerateExpression(IQueryable source, ParameterExpression parameterExpression, PredicateExpression? expression, GenerateExpressionFunc generator)
    {
        // support for 'a.b.c' expression
        var propertyPath = new Stack<Expression>(ExpressionBuilderUtilities.GetPropertiesAccessChain(
            parameterExpression,
            expression!.Property,
            source.ElementType
        ));
        // The chain must hold at least one element; Pop on an empty stack throws
        // InvalidOperationException, which BuildFilter wraps.
        Expression property = propertyPath.Pop();

        Expression resultExpression = generator(property, expression);

        // add "not null" check to whole expression only in case of string and case insensitive comparison
        if (property.Type == typeof(string) && expression?.Collation == Collation.CaseInsensitive && expression.Value != null)
        {
            // Same condition as ApplyStringCompareCollation, so whenever that method lowered the
            // property, this guard keeps ToLower from running on a null member.
            resultExpression = NotNullAnd(property, resultExpression);
        }

        // wrap remaining property expressions 
        while (propertyPath.Count != 0)
        {
            // Each new guard becomes the left operand of an outer AndAlso, so shallower path steps
            // are tested before deeper ones.
            property = propertyPath.Pop();
            resultExpression = NotNullAnd(property, resultExpression);
        }

        return resultExpression;
    }

    /// <summary>
    /// Turns a raw filter value into an expression of the target expression's type. Null is allowed
    /// only when TypeHelper reports that type as nullable, and it then becomes a typed null
    /// constant; otherwise it throws, naming the member when the target is a member access.
    /// Non-null values go through TypeConverter, and an enum-typed result is converted to its
    /// underlying type to match the property side.
    /// </summary>
    private static Expression GetValueExpression(object? value, Expression expression)
    {
        Type type = expression.Type;
        
        if (value is null)
        {
            if (TypeHelper.IsNullableType(type))
            {
                return Expression.Constant(null, type);
            }

            if (expression is MemberExpression memberExpression)
            {
                throw new SortAndFindParseException("Filter value cannot be null. Property: " + memberExpression.Member.Name);
            }
            
            throw new SortAndFindParseException("Filter value cannot be null");
        }
        
        return ConvertEnumExpression(TypeConverter.CreateConvertedValueExpression(value, type));
    }

    /// <summary>
    /// if result expression is enum, this method converts it to int expression
    /// used for 'x => x.IntProperty > 1' expressions
    /// </summary>
    private static Expression ConvertEnumExpression(Expression expression)
    {
        Type type = expression.Type;

        if (TypeHelper.IsEnumType(type))
        {
            // A nullable enum such as Status? over int converts to int?, so a null member stays
            // null after conversion.
            if (TypeHelper.IsNullableType(type))
            {
                Type underlyingType = TypeHelper.GetNonNullableType(type).GetEnumUnderlyingType();
                return Expression.Convert(expression, typeof(Nullable<>).MakeGenericType(underlyingType));
            }
            
            // A plain enum converts to its own underlying type, so an enum over byte becomes byte,
            // not int.
            Type expressionType = type.GetEnumUnderlyingType();
            return Expression.Convert(expression, expressionType);
        }

        return expression;
    }

    /// <summary>
    /// Leaf generators receive the resolved leaf member and the predicate and return a bool
    /// expression; GenerateExpression adds the path and collation null guards around it.
    /// </summary>
    private delegate Expression GenerateExpressionFunc(Expression propertyExpression, PredicateExpression expression);
}
