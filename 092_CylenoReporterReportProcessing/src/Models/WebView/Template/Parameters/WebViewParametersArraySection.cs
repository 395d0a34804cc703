/*
 * Groups the parameter sources from the JSON "items" array with an optional connector string and a
 * postfix type.
 */
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Common;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters
{
   public class WebViewParametersArraySection
   {
      /// <summary>
      /// No initializer is given, so this stays null when "items" is absent from the JSON.
      /// </summary>
      [JsonProperty("items")]
      public WebViewParameterSource[] ParameterSources { get; set; }

      [JsonProperty("connector")]
      public string? Connector { get; set; }

      [JsonProperty("postfixType")]
      public WebViewParameterPostfixType PostfixType { get; set; }
   }
}
