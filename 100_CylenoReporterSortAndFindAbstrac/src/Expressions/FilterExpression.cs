/*
 * Base of the filter tree: every node carries an Operation, which is serialized as its enum name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Expressions
{
    public abstract class FilterExpression
    {
        /// <summary>
        /// Operation of filter expression
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Enums.Operation Operation { get; set; }
    }
}
