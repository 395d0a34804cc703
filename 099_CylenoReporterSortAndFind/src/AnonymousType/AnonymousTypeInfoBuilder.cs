/*
 * Builds a tree of AnonymousTypePropertyInfo nodes that describes the shape of a projected or
 * grouped result, starting from a source type and dotted property paths. Each path is split on
 * dots and walked one segment at a time, and existing nodes are reused, so paths with a shared
 * prefix merge into one branch. For grouping, aggregation columns are added to the root as flat
 * members named "{Property}_{Function}", typed from the function and the source property's type.
 * Member lookup is case-insensitive over public instance fields and properties, and an unknown
 * name raises SortAndFindParseException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.TypeInfos;

namespace Cyleno.Reporter.SortAndFind.AnonymousType;

internal static class AnonymousTypeInfoBuilder
{
    /// <summary>
    /// The root node carries originalSourceType and an empty name. Group-by paths become nested
    /// nodes, and aggregations become leaf nodes directly under the root.
    /// </summary>
    public static AnonymousTypePropertyInfo MakeAnonymousGroupByTypeInfoFrom(Type originalSourceType,
        GroupingExpression groupingExpression)
    {
        var resultSet = new AnonymousTypePropertyInfo(originalSourceType);

        foreach (var groupByProperty in groupingExpression.GroupBy)
        {
            // For example, "Customer.Name" becomes ["Customer", "Name"]. "Customer" is resolved on
            // the source type, then "Name" on Customer's type.
            var splittedName = groupByProperty.Split('.');

            var currentProperties = resultSet.InnerProperties;
            Type currentPropertiesParentType = resultSet.Type;
            for (var i = 0; i < splittedName.Length; i++)
            {
                // AddToResultSet returns the existing node when the segment was already added.
                // "Customer.Name" and "Customer.Id" therefore share one Customer node.
                var propertyInfo = AddToResultSet(currentPropertiesParentType, splittedName[i], currentProperties);
                currentProperties = propertyInfo.InnerProperties;
                // The next segment is looked up on this member's declared type, not on the root
                // type.
                currentPropertiesParentType = propertyInfo.Type;
            }
        }

        // Aggregations may be null, in which case the result holds only group-by columns.
        if (groupingExpression.Aggregations != null)
        {
            // Aggregations only match top-level public properties of the source type, by
            // case-insensitive name. Fields and dotted paths are not matched here.
            var originalPropertyInfos = originalSourceType.GetProperties();

            foreach (var groupingAggregation in groupingExpression.Aggregations)
            {
                var originalPropertyInfo =
                    originalPropertyInfos.FirstOrDefault(p =>
                        string.Equals(p.Name, groupingAggregation.Property, StringComparison.OrdinalIgnoreCase));

                switch (groupingAggregation.Function)
                {
                    case Abstractions.Enums.Aggregation.Average:
                        // In every case below, an unmatched property name leaves
                        // originalPropertyInfo null, and that aggregation is skipped without
                        // error.
                        if (originalPropertyInfo != null)
                            AddAggregationToResultSet(originalSourceType, originalPropertyInfo.Name,
                                groupingAggregation.Function.ToString(), groupingAggregation.Distinct,
                                GetAvgFunctionPropertyType(originalPropertyInfo.PropertyType), resultSet.InnerProperties);
                        break;
                    // Passing originalPropertyInfo.Name keeps the source casing, so a request for
                    // "price" yields the column "Price_Sum".
                    case Abstractions.Enums.Aggregation.Sum:
                        if (originalPropertyInfo != null)
                            AddAggregationToResultSet(originalSourceType, originalPropertyInfo.Name,
                                groupingAggregation.Function.ToString(), groupingAggregation.Distinct,
                                GetSumFunctionPropertyType(originalPropertyInfo.PropertyType), resultSet.InnerProperties);
                        break;
                    // Min and Max keep the source property's type unchanged, including
                    // nullability.
                    case Abstractions.Enums.Aggregation.Max:
                    case Abstractions.Enums.Aggregation.Min:
                        if (originalPropertyInfo != null)
                            AddAggregationToResultSet(originalSourceType, originalPropertyInfo.Name,
                                groupingAggregation.Function.ToString(), groupingAggregation.Distinct,
                                originalPropertyInfo.PropertyType, resultSet.InnerProperties);
                        break;
                    // Count is typed int and LongCount is typed long, whatever the source
                    // property's type.
                    case Abstractions.Enums.Aggregation.Count:
                        if (originalPropertyInfo != null)
                            AddAggregationToResultSet(originalSourceType, originalPropertyInfo.Name, "Count",
                                groupingAggregation.Distinct, typeof(int), resultSet.InnerProperties);
                        break;
                    case Abstractions.Enums.Aggregation.LongCount:
                        if (originalPropertyInfo != null)
                            AddAggregationToResultSet(originalSourceType, originalPropertyInfo.Name, "LongCount",
                                groupingAggregation.Distinct, typeof(long), resultSet.InnerProperties);
                        break;
                    // Reached for any enum value not handled above, even if the property name
                    // matched nothing.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(groupingAggregation.Function),
                            groupingAggregation.Function, "Unknown aggregation function");
                }
            }
        }

        return resultSet;

        // Average maps int and long to double, while float, double and decimal keep their own
        // type. For example, int? becomes double?. Any other type throws.
        static Type GetAvgFunctionPropertyType(Type sourceType)
        {
            var isSourceNullable = TypeHelper.IsNullableType(sourceType);
            var underlyingType = Nullable.GetUnderlyingType(sourceType) ?? sourceType;

            Type resultType =
                underlyingType switch
                {
                    not null when underlyingType == typeof(int) => typeof(double),
                    not null when underlyingType == typeof(long) => typeof(double),
                    not null when underlyingType == typeof(float) => typeof(float),
                    not null when underlyingType == typeof(double) => typeof(double),
                    not null when underlyingType == typeof(decimal) => typeof(decimal),
                    _ => throw new ArgumentOutOfRangeException(nameof(sourceType),
                        underlyingType, "Type is not supported by SUM or AVG aggregation function")
                };

            // Re-wraps the result in Nullable when the source was nullable, so null inputs can
            // still average to null.
            return isSourceNullable ? typeof(Nullable<>).MakeGenericType(resultType) : resultType;
        }

        // Sum keeps the underlying numeric type for the five supported types, for example long?
        // stays long?. Any other type throws ArgumentOutOfRangeException.
        static Type GetSumFunctionPropertyType(Type sourceType)
        {
            var isSourceNullable = TypeHelper.IsNullableType(sourceType);
            var underlyingType = Nullable.GetUnderlyingType(sourceType) ?? sourceType;

            Type resultType =
                underlyingType switch
                {
                    not null when underlyingType == typeof(int) => typeof(int),
                    not null when underlyingType == typeof(long) => typeof(long),
                    not null when underlyingType == typeof(float) => typeof(float),
                    not null when underlyingType == typeof(double) => typeof(double),
                    not null when underlyingType == typeof(decimal) => typeof(decimal),
                    _ => throw new ArgumentOutOfRangeException(nameof(sourceType),
                        underlyingType, "Type is not supported by SUM or AVG aggregation function")
                };

            return isSourceNullable ? typeof(Nullable<>).MakeGenericType(resultType) : resultType;
        }
    }
    
    /// <summary>
    /// Walks the paths in the same way as the group-by case, without aggregations. {"Id",
    /// "Customer.Name", "customer.Id"} yields root {Id, Customer{Name, Id}}, because each node's
    /// dictionary ignores case.
    /// </summary>
    public static AnonymousTypePropertyInfo MakeAnonymousTypeInfoFrom(Type sourceType, IEnumerable<string> propertiesNames)
    {
        var resultSet = new AnonymousTypePropertyInfo(sourceType);
        
        foreach (var propertyName in propertiesNames)
        {
            var splittedName = propertyName.Split('.');

            var currentProperties = resultSet.InnerProperties;
            Type currentPropertiesParentType = resultSet.Type;
            for (var i = 0; i < splittedName.Length; i++)
            {
                var propertyInfo = AddToResultSet(currentPropertiesParentType, splittedName[i], currentProperties);
                currentProperties = propertyInfo.InnerProperties;
                currentPropertiesParentType = propertyInfo.Type;
            }
        }

        return resultSet;
    }

    /// <summary>
    /// The column name is "{source}_{function}". It must not clash with an existing member of
    /// parentType, for example a source that already has "Price_Sum". Distinct is not part of the
    /// name, so requesting the same property and function twice makes Add throw ArgumentException.
    /// </summary>
    private static void AddAggregationToResultSet(Type parentType, string sourcePropertyName, 
        string aggregationFunction, bool distinct, Type propertyType, IDictionary<string, AnonymousTypePropertyInfo> resultSet)
    {
        var propertyName = $"{sourcePropertyName}_{aggregationFunction}";

        var existingProperty = GetPropertyOrField(parentType, propertyName);
        if (existingProperty != null)
        {
            throw new SortAndFindParseException($"Failed to aggregate data. The property \"{propertyName}\" already exists in \"{parentType.Name}\".");
        }

        var propertyInfo = new AnonymousTypePropertyInfo(propertyName, propertyType,
            new AnonymousAggregationPropertyInfo(sourcePropertyName, aggregationFunction, distinct));

        resultSet.Add(propertyInfo.Name, propertyInfo);
    }
    
    /// <summary>
    /// A hit in resultSet is matched case-insensitively. Otherwise the member is resolved on
    /// parentType, and a new node is stored under the member's declared name, so later lookups with
    /// any casing find it.
    /// </summary>
    private static AnonymousTypePropertyInfo AddToResultSet(Type parentType, string propertyName, IDictionary<string, AnonymousTypePropertyInfo> resultSet)
    {
        if (resultSet.TryGetValue(propertyName, out var propertyInfo))
            return propertyInfo;

        var foundProperty = GetPropertyOrField(parentType, propertyName);

        if (foundProperty is null)
            throw new SortAndFindParseException($"Unable to use the selected query parameters. The property \"{propertyName}\" does not exist in type \"{parentType.Name}\".");

        // GetPropertyOrField only returns fields or properties, so the member is cast to one or
        // the other.
        var foundPropertyType = foundProperty.MemberType == MemberTypes.Property
            ? ((PropertyInfo)foundProperty).PropertyType
            : ((FieldInfo)foundProperty).FieldType;

        var resultPropertyInfo = 
            new AnonymousTypePropertyInfo(foundProperty.Name, foundPropertyType);
        
        resultSet.Add(resultPropertyInfo.Name, resultPropertyInfo);
        
        return resultPropertyInfo;
    }

    /// <summary>
    /// Returns null when nothing matches. If two members differ only in case, whichever GetMembers
    /// lists first is used.
    /// </summary>
    public static MemberInfo? GetPropertyOrField(Type type, string memberName)
    {
        if (type == null)
            throw new ArgumentNullException(nameof(type));

        return type.GetMembers(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(it => it.Name.Equals(memberName, StringComparison.OrdinalIgnoreCase) &&
                                       it.MemberType is MemberTypes.Field or MemberTypes.Property);
    }
}
