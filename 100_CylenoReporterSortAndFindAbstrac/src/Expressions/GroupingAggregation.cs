using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Expressions
{
    /// <summary>
    /// One aggregate value over grouped rows. Function is written as its enum name, not a number.
    /// </summary>
    public class GroupingAggregation
    {
        /// <summary>
        /// Property to aggregate
        /// </summary>
        public string Property { get; set; }

        /// <summary>
        /// Aggregation function
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Aggregation Function { get; set; }

        /// <summary>
        /// Distinct property values
        /// </summary>
        public bool Distinct { get; set; }
    }
}
