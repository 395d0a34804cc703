/*
 * Describes a custom filter as JSON-bound data: a filter holds an array of expressions, and each
 * pairs a parameter and a value with an operator and a condition that JSON carries as enum names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.ReportProcessing.Models;

namespace Cyleno.Reporter.ReportProcessing.Models
{
   public class CustomFilterExpressionDto
   {
      public string? Parameter { get; set; }
      public string? Value { get; set; }

      [JsonConverter(typeof(StringEnumConverter))]
      public CustomFilterOperator Operator { get; set; }

      [JsonConverter(typeof(StringEnumConverter))]
      public CustomFilterCondition Condition { get; set; }
   }

   public class CustomFilterDto
   {
      public CustomFilterExpressionDto[]? Expressions { get; set; }
   }
}
