/*
 * A node in a tree describing a generated type. It holds a member name, the member's CLR type,
 * optional aggregation details, and child nodes keyed case-insensitively by member name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Cyleno.Reporter.SortAndFind.AnonymousType;

internal class AnonymousTypePropertyInfo
{
    public string Name { get; }
    
    public Type Type { get; }

    public AnonymousAggregationPropertyInfo? AggregationPropertyInfo { get; }
    
    public IDictionary<string, AnonymousTypePropertyInfo> InnerProperties { get; }
    
    /// <summary>
    /// Root constructor: the empty name marks the node that stands for the source type itself.
    /// </summary>
    public AnonymousTypePropertyInfo(Type type)
    {
        Name = string.Empty;
        Type = type;
        InnerProperties = new Dictionary<string, AnonymousTypePropertyInfo>(StringComparer.OrdinalIgnoreCase);
    }

    public AnonymousTypePropertyInfo(string name, Type type, AnonymousAggregationPropertyInfo? aggregationPropertyInfo = null)
    {
        Name = name;
        Type = type;
        InnerProperties = new Dictionary<string, AnonymousTypePropertyInfo>(StringComparer.OrdinalIgnoreCase);
        AggregationPropertyInfo = aggregationPropertyInfo;
    }
}
