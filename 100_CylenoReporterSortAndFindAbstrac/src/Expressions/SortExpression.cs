using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Expressions
{
    /// <summary>
    /// Direction has no string converter, so unlike Collation it is written and read as a number
    /// unless the serializer is set up otherwise.
    /// </summary>
    public class SortExpression
    {
        /// <summary>
        /// Property name to sort with
        /// </summary>
        public string Property { get; set; }
        
        /// <summary>
        /// Direction to sort
        /// </summary>
        public Direction Direction { get; set; }

        /// <summary>
        /// Property value collation
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Collation Collation { get; set; }
    }
}
