/*
 * One entry in a parameter list: a display label, a source type, and the source data and show
 * condition. The data and condition are kept as untyped JSON objects, so their shape is not
 * checked when the template is read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters
{
   public class WebViewParameterSource
   {
      [JsonProperty("label")]
      public string? ParameterDisplayName { get; set; }

      [JsonProperty("type")]
      public ParameterSourceType SourceType { get; set; }

      [JsonProperty("data")]
      public JObject? ParameterSource { get; set; }

      [JsonProperty("showCondition")]
      public JObject? ShowCondition { get; set; }
   }
}
