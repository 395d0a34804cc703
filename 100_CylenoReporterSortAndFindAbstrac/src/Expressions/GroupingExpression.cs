using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Expressions
{
    /// <summary>
    /// Pairs a property from GroupBy with an option applied to it.
    /// </summary>
    public class GroupingOption
    {
        /// <summary>
        /// Property name to group by
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Grouping option for given <see cref="PropertyName"/>
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public GroupingOptions Option { get; set; }
    }

    /// <summary>
    /// After ToQuery, GroupBy holds only non-empty names and is never empty; otherwise Grouping is
    /// null.
    /// </summary>
    public class GroupingExpression
    {
        /// <summary>
        /// Properties to group by
        /// </summary>
        public IEnumerable<string> GroupBy { get; set; }

        /// <summary>
        /// Grouping options for given properties
        /// </summary>
        public IEnumerable<GroupingOption> Options { get; set; }

        /// <summary>
        /// Aggregations to calculate over grouped data
        /// </summary>
        public IEnumerable<GroupingAggregation> Aggregations { get; set; }

        /// <summary>
        /// Direction to sort grouped data
        /// </summary>
        public Direction Sorting { get; set; }
    }
}
