/*
 * Turns a parsed grouping request into two chained LINQ calls on an untyped queryable: a
 * Queryable.GroupBy whose key is either one source member or a generated key object holding
 * several, then a Queryable.Select that maps each group to a generated result type. Key members of
 * type DateTime or DateTime? can be cut down to a year, month, day, hour, minute, second or time
 * of day before grouping. Result fields are filled from the group key by name or, when the result
 * property carries aggregation info, by an Enumerable call such as Sum or Count over a projection
 * of the group's items. Both calls are handed to the source's own query provider, and any
 * exception raised while building them leaves BuildGroupBy as a SortAndFindParseException.
 */
using Serilog;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Reflection;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.AnonymousType;
using Cyleno.Reporter.SortAndFind.TypeInfos;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Logger.DependencyInjection;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders;

/// <summary>
/// Holds no state apart from the shared logger; each method builds new expression trees from its
/// arguments.
/// </summary>
public static class GroupByLinqExpressionBuilder
{
    /// <summary>
    /// Used only by BuildGroupBy, to record each error before it leaves the builder.
    /// </summary>
    private static readonly ILogger Logger = LogProvider.GetLogger();

    /// <summary>
    /// Creates a new projection of the queryable with projections and aggregations.
    /// </summary>
    /// <param name="source">The queryable</param>
    /// <param name="expression">The parsed <see cref="GroupingExpression"/></param>
    /// <returns>A new queryable</returns>
    /// <exception cref="SortAndFindParseException">On projection error</exception>
    public static IQueryable BuildGroupBy(IQueryable source, GroupingExpression expression)
    {
        try
        {
            // Read before grouping because afterwards the element type becomes IGrouping<TKey,
            // TSource>, and the aggregation step still needs TSource to build lambdas over the
            // group's items.
            var originalSourceType = source.ElementType;
            var groupSourceQuery = BuildGroupByQuery(source, expression);
            var queryResult = BuildGroupByAggregation(groupSourceQuery, originalSourceType, expression);

            return queryResult;
        }
        catch (SortAndFindParseException sortAndFindParseException)
        {
            // Parse errors are logged and rethrown unchanged, so their specific message reaches
            // the caller.
            Logger.Error(sortAndFindParseException);
            throw;
        }
        catch (Exception exception)
        {
            // Anything else, such as ArgumentOutOfRangeException from an unknown date option or
            // aggregation name, is logged and replaced by a parse exception with a generic
            // message.
            Logger.Error(exception);
            throw new SortAndFindParseException(message: "Unknown error occurred while parsing select expression");
        }
    }


    private static IQueryable BuildGroupByQuery(IQueryable source, GroupingExpression groupingExpression)
    {
        var properties = groupingExpression.GroupBy.ToArray();
        
        // More than one property gives a key of a generated type with one field per property; one
        // property, or none, gives the member value itself as the key, so the key type differs
        // between the cases and BuildGroupByAggregation has to tell them apart.
        var propertySelector = properties.Length > 1
            ? BuildGroupByMultiKeySelector(source.ElementType, properties, groupingExpression.Options)
            : BuildGroupBySingleKeySelector(source.ElementType, properties, groupingExpression.Options);
        
        // Type arguments for Queryable.GroupBy<TSource, TKey>; TKey is whatever the selector body
        // yields, for example DateTime after truncation or the generated key type.
        var methodInfo = new[]
        {
            source.ElementType,
            propertySelector.Body.Type
        };

        // The selector is quoted because Queryable.GroupBy takes an Expression<Func<...>>
        // argument, which keeps the lambda as data for the provider.
        var callExpression = new Expression[]
        {
            source.Expression,
            Expression.Quote(propertySelector)
        };
        
        var groupByMethodCall = Expression.Call(typeof(Queryable), "GroupBy", // GroupBy
            methodInfo, // <Source element type, destination element type>
            callExpression // (source, property selector)
            );
        
        // Creating the query on the same provider keeps GroupBy part of the provider's query; its
        // element type is IGrouping<TKey, TSource>.
        var result = source.Provider.CreateQuery(groupByMethodCall);

        return result;
    }

    /// <summary>
    /// Builds a new DateTime through DatePartsConstructorInfo from six arguments (year, month, day,
    /// hour, minute, second); parts finer than the option become constants, so with Hour a value at
    /// 14:25:37 becomes 14:00:00 on the same day. Milliseconds are never passed, so even Second
    /// drops them.
    /// </summary>
    private static Expression TruncateDateTime(Expression source, GroupingOptions options)
    {
        // TimeOfDay pins the date to year 1, month 1, day 1 so equal clock times from different
        // days fall into one group. Default has no arm and would throw here; ApplyGroupingOptions
        // returns before calling this for Default.
        Expression[] arguments = options switch
        {
            GroupingOptions.Year => new Expression[]
            {
                Expression.PropertyOrField(source,nameof(DateTime.Year)),
                Expression.Constant(1), // month
                Expression.Constant(1),
                Expression.Constant(0),
                Expression.Constant(0),
                Expression.Constant(0),
            },
            GroupingOptions.Month => [
                Expression.PropertyOrField(source, nameof(DateTime.Year)),
                Expression.PropertyOrField(source, nameof(DateTime.Month)),
                Expression.Constant(1), // day
                Expression.Constant(0),
                Expression.Constant(0),
                Expression.Constant(0),
            ],
            GroupingOptions.Day or GroupingOptions.Date => new Expression[]
            {
                Expression.PropertyOrField(source, nameof(DateTime.Year)),
                Expression.PropertyOrField(source, nameof(DateTime.Month)),
                Expression.PropertyOrField(source, nameof(DateTime.Day)),
                // no time
                Expression.Constant(0),
                Expression.Constant(0),
                Expression.Constant(0),
            },
            GroupingOptions.Hour => new Expression[]
            {
                Expression.PropertyOrField(source, nameof(DateTime.Year)),
                Expression.PropertyOrField(source, nameof(DateTime.Month)),
                Expression.PropertyOrField(source, nameof(DateTime.Day)),
                Expression.PropertyOrField(source, nameof(DateTime.Hour)),
                Expression.Constant(0),
                Expression.Constant(0)
            },
            GroupingOptions.Minute => new Expression[]
            {
                Expression.PropertyOrField(source, nameof(DateTime.Year)),
                Expression.PropertyOrField(source, nameof(DateTime.Month)),
                Expression.PropertyOrField(source, nameof(DateTime.Day)),
                Expression.PropertyOrField(source, nameof(DateTime.Hour)),
                Expression.PropertyOrField(source, nameof(DateTime.Minute)),
                Expression.Constant(0)
            },
            GroupingOptions.Second => new[]
            {
                Expression.PropertyOrField(source, nameof(DateTime.Year)),
                Expression.PropertyOrField(source, nameof(DateTime.Month)),
                Expression.PropertyOrField(source, nameof(DateTime.Day)),
                Expression.PropertyOrField(source, nameof(DateTime.Hour)),
                Expression.PropertyOrField(source, nameof(DateTime.Minute)),
                Expression.PropertyOrField(source, nameof(DateTime.Second)),
            },
            GroupingOptions.TimeOfDay => new Expression[]
            {
                // time only
                Expression.Constant(1),// year
                Expression.Constant(1),// month
                Expression.Constant(1),// day
                Expression.PropertyOrField(source, nameof(DateTime.Hour)),
                Expression.PropertyOrField(source, nameof(DateTime.Minute)),
                Expression.PropertyOrField(source, nameof(DateTime.Second)),
            },
            _ => throw new ArgumentOutOfRangeException(nameof(options), options, "Unknown date grouping option"),
        };

        return Expression.New(DateTimeTypeInfo.DatePartsConstructorInfo, arguments);
    }

    /// <summary>
    /// Options take effect only for DateTime and DateTime?; a member of any other type is returned
    /// unchanged, so an option on, say, a string property has no effect.
    /// </summary>
    private static Expression ApplyGroupingOptions(Expression source, GroupingOptions option, Type propertyType)
    {
        if (option == GroupingOptions.Default)
            return source;
        
        if (propertyType == typeof(DateTime))
            return TruncateDateTime(source, option);
        if (Nullable.GetUnderlyingType(propertyType) == typeof(DateTime))
        {
            // A DateTime? value is unwrapped first because Year, Month and the other parts are
            // members of DateTime, not of Nullable<DateTime>.
            var truncated = TruncateDateTime(Expression.Convert(source, typeof(DateTime)), option);
            // Converted back so both branches of the conditional below share the type DateTime?.
            var truncatedConverted = Expression.Convert(truncated, typeof(DateTime?));
            // The null test wraps the unwrap, so a null key stays null instead of reaching the
            // conversion: x.D == null ? null : (DateTime?)new DateTime(...).
            return Expression.Condition(Expression.Equal(source, Expression.Constant(null, source.Type)),
                Expression.Constant(null, source.Type), truncatedConverted, truncatedConverted.Type);
        }

        return source;
    }

    /// <summary>
    /// Projects each group into the generated result type, e.g. g =&gt; new Result { Region =
    /// g.Key.Region, Total = g.Select(i =&gt; i.Price).Sum() }, and wraps it in Queryable.Select on
    /// the grouping query.
    /// </summary>
    private static IQueryable BuildGroupByAggregation(IQueryable source, Type originalSourceType, GroupingExpression groupingExpression)
    {
        // The element type here is IGrouping<TKey, TSource>, and Key returns the value the key
        // selector built.
        var keyProperty = source.ElementType.GetProperty("Key");
        ArgumentNullException.ThrowIfNull(keyProperty);
        // The result type info is built from the original item type together with the grouping
        // request, so it describes both key members and aggregated members.
        var groupByResultType = AnonymousTypeInfoBuilder.MakeAnonymousGroupByTypeInfoFrom(originalSourceType, groupingExpression);
        
        // x
        var sourceItemParameterExpression = Expression.Parameter(source.ElementType);
        // x.Key
        var sourceItemKeyMemberExpression = Expression.Property(sourceItemParameterExpression, keyProperty);

        var selector = SelectAnonymousTypeBuilder.Build(groupByResultType.Type.Name, 
            groupByResultType.InnerProperties);
        var sSelectorFields = selector.GetFields();
        var memberBindings = new List<MemberBinding>();

        foreach (var selectorField in sSelectorFields)
        {
            // A result field named like a public field of the key type belongs to a multi-key
            // group and is read from that field; otherwise it is either an aggregate or the whole
            // single-member key.
            var keyPropertyNestedField = keyProperty.PropertyType.GetField(selectorField.Name);
            if (keyPropertyNestedField is null)
            {
                // A name the result type info does not know cannot be filled, so the build stops.
                if (!groupByResultType.InnerProperties.TryGetValue(selectorField.Name, out var propertyInfo))
                {
                    throw new SortAndFindParseException(
                        message: $"Cannot find the property \"{selectorField.Name}\" in the grouping result");
                }

                if (propertyInfo.AggregationPropertyInfo is not null)
                {
                    // The group parameter doubles as the IEnumerable<TSource> the aggregate runs
                    // over, since IGrouping derives from IEnumerable.
                    var aggregationBinding = BuildAggregationAssignment(
                        originalSourceType,
                        sourceItemParameterExpression, selectorField, propertyInfo.AggregationPropertyInfo);
                    memberBindings.Add(aggregationBinding);
                }
                else
                {
                    // Without aggregation the field takes the whole key, which is the single-key
                    // case where the key is the grouped member value itself.
                    var memberAssignment =
                        Expression.Bind(selectorField, sourceItemKeyMemberExpression);
                    memberBindings.Add(memberAssignment);
                }
                
            }
            else
            {
                var memberAssignment = Expression.Bind(selectorField,
                    Expression.PropertyOrField(sourceItemKeyMemberExpression, keyPropertyNestedField.Name));
                memberBindings.Add(memberAssignment);
            }
        }
        
        // The result type needs a public parameterless constructor because its fields are set by
        // member initialisation, not by constructor arguments.
        var unaryExpression = Expression.Lambda(Expression.MemberInit(
                Expression.New(selector.GetConstructor(Type.EmptyTypes)
            ?? throw new InvalidOperationException("Result type constructor not found")), memberBindings),
            // <SelectElement>
            sourceItemParameterExpression);
        
        var methodInfo = new[]
        {
            source.ElementType, // GroupingElement type,
            selector // result type
        };

        var callExpression = new Expression[]
        {
            source.Expression, // Grouping query
            unaryExpression // (groupingElement) => new Result() {...}
        };
        var selectMethodCall = Expression.Call(typeof(Queryable), nameof(Queryable.Select), // Select
            methodInfo, // <GroupingElement type, Result type>
            callExpression // (source, (groupingElement) => new Result() {...})
        );

        // The Select is again created through the grouping query's provider, so both steps stay
        // one query.
        var queryResult = source.Provider.CreateQuery(selectMethodCall);
        return queryResult;
    }

    /// <summary>
    /// Builds Field = g.Select(i =&gt; i.Prop), optionally followed by Distinct(), then the
    /// aggregate call, for one aggregated result field. Example: Price, Distinct set, Sum over
    /// decimal gives g.Select(i =&gt; i.Price).Distinct().Sum(), which returns a decimal.
    /// </summary>
    private static MemberAssignment BuildAggregationAssignment(Type originalSourceType, 
        ParameterExpression sourceItemParameterExpression, 
        MemberInfo destinationMember, 
        AnonymousAggregationPropertyInfo aggregationPropertyInfo)
    {
        // A separate parameter of the item type for the inner Select lambda; the group parameter
        // stays the outer one.
        var originalSourceParameterExpression = Expression.Parameter(originalSourceType);
        
        var nestedPropertyMemberReference = Expression.Property(originalSourceParameterExpression, 
            aggregationPropertyInfo.SourcePropertyName);
        
        var nestedPropertySelectUnaryExpression = Expression.Lambda(nestedPropertyMemberReference, 
            originalSourceParameterExpression);

        // The property is looked up again, ignoring case, to learn its type for the Select,
        // Distinct and aggregate type arguments.
        var sourceProperty = originalSourceType.GetProperties()
            .FirstOrDefault(p => string.Equals(p.Name, 
                aggregationPropertyInfo.SourcePropertyName, StringComparison.OrdinalIgnoreCase));
        
        if (sourceProperty is null)
        {
            throw new InvalidOperationException($"Aggregation property \"{aggregationPropertyInfo.SourcePropertyName}\" not found");
        }
        // Enumerable rather than Queryable, because inside the group lambda the group is an
        // IEnumerable; the provider sees these as nested method calls in the tree.
        var enumerableType = typeof(Enumerable);
        
        // Enumerable.Select<TSource, TProperty> takes a Func, so the inner lambda goes in
        // unquoted.
        var innerSelectMethodCall = Expression.Call(enumerableType, nameof(Queryable.Select),
                [originalSourceType, sourceProperty.PropertyType],
                sourceItemParameterExpression, nestedPropertySelectUnaryExpression);

        Expression aggregationExpressionArgument;

        // Distinct sits between projection and aggregate, so values are de-duplicated first: Count
        // over 5, 5, 7 gives 2 instead of 3.
        if (aggregationPropertyInfo.Distinct)
        {
            aggregationExpressionArgument = Expression.Call(enumerableType, nameof(Queryable.Distinct), [sourceProperty.PropertyType],
                innerSelectMethodCall);
        }
        else
        {
            aggregationExpressionArgument = innerSelectMethodCall;
        }
        
        // The aggregate name is used as the Enumerable method name; names other than Average,
        // Count, LongCount, Max, Min and Sum throw before the call is built.
        var afterAggregationCall = Expression.Call(enumerableType, aggregationPropertyInfo.AggregationFunction, 
            GetAggregationTypeParameters(aggregationPropertyInfo.AggregationFunction, sourceProperty.PropertyType), 
            aggregationExpressionArgument);

        // Bind requires the aggregate's return type to fit the destination field, for example
        // Average over int returns double, and throws otherwise.
        var aggregationBinding = Expression.Bind(destinationMember, afterAggregationCall);

        return aggregationBinding;
    }

    /// <summary>
    /// Key selector for a single property: x =&gt; x.Prop, or its truncated date form, so the group
    /// key is the member value itself rather than a wrapper object.
    /// </summary>
    internal static LambdaExpression BuildGroupBySingleKeySelector(Type sourceType,
        IEnumerable<string> properties, IEnumerable<GroupingOption>? groupingOptions)
    {
        var groupByResultType = AnonymousTypeInfoBuilder.MakeAnonymousTypeInfoFrom(sourceType, properties);
        var sourceTypeParameterExpression = Expression.Parameter(sourceType);
        
        // The generated type serves only to resolve the member; its first field gives the name and
        // type of the key.
        var castSelectorType = SelectAnonymousTypeBuilder.Build(groupByResultType.Type.Name, 
            groupByResultType.InnerProperties);
        var keySelectorTypeField = castSelectorType.GetFields().First();
        var keySelectorTypeFieldExpression = Expression.PropertyOrField(sourceTypeParameterExpression, keySelectorTypeField.Name);
        
        // The option is matched to the field name ignoring case; no option list, or no entry for
        // the field, means no truncation.
        var groupingOption = groupingOptions?.FirstOrDefault(
                    o => string.Equals(o.PropertyName, keySelectorTypeField.Name, StringComparison.OrdinalIgnoreCase))
            ?.Option ?? GroupingOptions.Default;
        
        // ApplyGroupingOptions is given the generated field's type, so truncation happens only if
        // that field is DateTime or DateTime?.
        var unaryExpression = Expression.Lambda(ApplyGroupingOptions(
            keySelectorTypeFieldExpression, groupingOption, keySelectorTypeField.FieldType),
            sourceTypeParameterExpression);

        return unaryExpression;
    }

    /// <summary>
    /// Key selector for several properties, e.g. x =&gt; new Key { A = x.A, B = truncated x.B, C =
    /// x.C == null ? null : new CKey { ... } }; BuildGroupByAggregation later reads the key's
    /// fields by these names.
    /// </summary>
    internal static LambdaExpression BuildGroupByMultiKeySelector(Type sourceType,
        IEnumerable<string> selectProperties, IEnumerable<GroupingOption>? groupingOptions)
    {
        var groupByResultType = AnonymousTypeInfoBuilder.MakeAnonymousTypeInfoFrom(sourceType, selectProperties);
        var keySelectorType = SelectAnonymousTypeBuilder.Build(groupByResultType.Type.Name, 
            groupByResultType.InnerProperties);

        // ToImmutableDictionary throws ArgumentException when two options name the same property
        // in any letter case, which BuildGroupBy turns into a parse error.
        var groupingOptionLookup = groupingOptions?.ToImmutableDictionary(k => k.PropertyName, v => v.Option,
            StringComparer.OrdinalIgnoreCase) ?? ImmutableDictionary<string, GroupingOptions>.Empty;
        
        var sourceTypeParameterExpression = Expression.Parameter(sourceType);

        var selectorFields = keySelectorType.GetFields();
        var memberBindings = new List<MemberBinding>();
        foreach (var selectorField in selectorFields)
        {
            // A field without type info gets no binding and keeps its default value in every key.
            if (!groupByResultType.InnerProperties.TryGetValue(selectorField.Name, out var childInfo))
            {
                continue;
            }

            var keySelectorTypeFieldExpression = Expression.PropertyOrField(sourceTypeParameterExpression, selectorField.Name);
            var groupingOption = groupingOptionLookup.TryGetValue(selectorField.Name, out var option) ? option : GroupingOptions.Default;
            
            var maybeInnerExpression = ApplyGroupingOptions(
                keySelectorTypeFieldExpression, groupingOption, childInfo.Type);
            
            // A member with inner properties is an object; it is copied into a generated type
            // holding only the requested inner members, recursively.
            if (childInfo.InnerProperties.Count > 0)
            {
                var projectionResult = BuildSelectQueryInternal(maybeInnerExpression, childInfo);

                // expand object
                maybeInnerExpression = Expression.Condition(
                    Expression.Equal(maybeInnerExpression, Expression.Constant(null, maybeInnerExpression.Type)),
                    Expression.Constant(null, projectionResult.SourceType),
                    projectionResult.SourceExpression, projectionResult.SourceExpression.Type);
            }
            
            memberBindings.Add(Expression.Bind(selectorField, maybeInnerExpression));

        }

        // Member initialisation needs a public parameterless constructor on the generated key
        // type.
        var constructor = keySelectorType.GetConstructor(Type.EmptyTypes);
        if (constructor is null) throw new InvalidOperationException("Key selector type constructor not found");

        var unaryExpression = Expression.Lambda(Expression.MemberInit(Expression.New(constructor), memberBindings),
            sourceTypeParameterExpression);

        return unaryExpression;

    }
    /// <summary>
    /// Recursively builds new Selector { F = source.F, ... } for the requested inner members of an
    /// object, returning the generated type as well so the caller can type the null branch of its
    /// guard.
    /// </summary>
    private static (Expression SourceExpression, Type SourceType) BuildSelectQueryInternal(Expression sourceExpression, AnonymousTypePropertyInfo info
    )
    {
        var selector = SelectAnonymousTypeBuilder.Build(info.Type.Name, info.InnerProperties);
        var sSelectorFields = selector.GetFields();
        var memberBindings = new List<MemberBinding>();

        foreach (var selectorField in sSelectorFields)
        {
            // Fields without info are skipped, as in the multi-key selector.
            if (!info.InnerProperties.TryGetValue(selectorField.Name, out var selectorFieldInfo)) continue;

            Expression selectorFieldMember = Expression.PropertyOrField(sourceExpression, selectorField.Name);

            // Deeper objects repeat the same null-guarded projection, one level per recursion.
            if (selectorFieldInfo.InnerProperties.Count > 0)
            {
                var innerSelection = BuildSelectQueryInternal(selectorFieldMember, selectorFieldInfo);

                // expand object
                selectorFieldMember = Expression.Condition(
                    Expression.Equal(selectorFieldMember, Expression.Constant(null, selectorFieldMember.Type)),
                    Expression.Constant(null, innerSelection.SourceType),
                    innerSelection.SourceExpression, innerSelection.SourceExpression.Type);
            }

            var memberAssignment = Expression.Bind(selectorField, selectorFieldMember);
            memberBindings.Add(memberAssignment);
        }
        
        var constructor = selector.GetConstructor(Type.EmptyTypes);
        if (constructor is null)
        {
            // Thrown without a message when the generated type has no public parameterless
            // constructor; BuildGroupBy still wraps it as a parse error.
            throw new InvalidOperationException();
        }

        var rightExpression = Expression.MemberInit(Expression.New(constructor),
            memberBindings);

        return (rightExpression, selector);
    }

    /// <summary>
    /// Average, Max, Min and Sum are picked by overload on the element type, so they get no type
    /// arguments (null). Count and LongCount are generic in TSource and need the element type, and
    /// so do Max and Min over a type without its own overload (a date, a string, an enum). Any
    /// other function name throws ArgumentOutOfRangeException.
    /// </summary>
    internal static Type[]? GetAggregationTypeParameters(string aggregationFunction, Type aggregationPropertyType)
    {
        // https://learn.microsoft.com/en-us/dotnet/api/system.linq.enumerable.average?view=net-8.0
        return aggregationFunction switch
        {
            "Max" or "Min" when typeof(Enumerable).GetMethod(aggregationFunction,
                [typeof(IEnumerable<>).MakeGenericType(aggregationPropertyType)]) is null => [
                aggregationPropertyType
            ],
            "Average" or
                "Max" or
                "Min" or
                "Sum" => null,
            "Count" or "LongCount" => [
                aggregationPropertyType
            ],
            _ => throw new ArgumentOutOfRangeException(nameof(aggregationFunction), aggregationFunction,
                "Unknown aggregation function")
        };
    }
}
