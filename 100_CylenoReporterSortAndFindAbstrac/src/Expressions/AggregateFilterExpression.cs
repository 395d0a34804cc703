/*
 * A filter node that combines child filters under its Operation; JSON reading and writing go
 * through AggregateFilterExpressionConverter, so children may be predicates or nested aggregates.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Cyleno.Reporter.SortAndFind.Abstractions.JsonConverters;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Expressions
{
    [JsonConverter(typeof(AggregateFilterExpressionConverter))]
    public class AggregateFilterExpression : FilterExpression
    {
        /// <summary>
        /// Items of filter expression to combine
        /// </summary>
        public IEnumerable<FilterExpression> Items { get; set; }
    }
}
