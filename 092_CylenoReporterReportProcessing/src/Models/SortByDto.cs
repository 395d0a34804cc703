/*
 * Names one property to sort by and its direction, which JSON carries as the enum name rather than
 * its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.ReportProcessing.Models
{
   public class SortByDto
   {
      public string? PropertyValue { get; set; }

      [JsonConverter(typeof(StringEnumConverter))]
      public SortDirection SortDirection { get; set; }
   }
}
