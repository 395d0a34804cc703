/*
 * Describes a grouping request as a list of properties. Each one names a field and a value, flags
 * whether it is a selected field, and picks an aggregate function that JSON carries by enum name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.ReportProcessing.Models;

namespace Cyleno.Reporter.ReportProcessing.Models
{
   public class AggregateProperty
   {
      public string? Name { get; set; }

      public string? Value { get; set; }

      public bool IsSelectedField { get; set; }

      [JsonConverter(typeof(StringEnumConverter))]
      public AggregateFunction AggregateFunction { get; set; }
   }

   public class GroupByDto
   {
      public AggregateProperty[]? Properties { get; set; }
   }
}
