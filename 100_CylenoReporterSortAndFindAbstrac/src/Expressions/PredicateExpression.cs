using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Expressions
{
    /// <summary>
    /// Filter expression to filter using predicate
    /// </summary>
    public class PredicateExpression : FilterExpression
    {
        /// <summary>
        /// Property name to filter with
        /// </summary>
        public string Property { get; set; }

        /// <summary>
        /// Property value to filter with
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Property value tolerance
        /// </summary>
        public double Tolerance { get; set; }

        /// <summary>
        /// Property value tolerance direction
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ToleranceDirection ToleranceDirection { get; set; } = ToleranceDirection.Midpoint;

        /// <summary>
        /// Property value collation
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Collation Collation { get; set; }
    }
}
