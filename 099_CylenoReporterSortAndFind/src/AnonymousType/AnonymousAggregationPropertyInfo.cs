/*
 * Immutable record of how one aggregate column is derived: the source property name, the
 * aggregation function text, and whether only distinct values are aggregated.
 */
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.SortAndFind.AnonymousType;

public class AnonymousAggregationPropertyInfo
{
    public AnonymousAggregationPropertyInfo(string sourcePropertyName, string aggregationFunction, bool distinct)
    {
        SourcePropertyName = sourcePropertyName;
        AggregationFunction = aggregationFunction;
        Distinct = distinct;
    }

    public string SourcePropertyName { get; }

    public string AggregationFunction { get; }

    public bool Distinct { get; }
}
