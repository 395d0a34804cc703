/*
 * Summary column records built on the shared WebViewColumn. The base record adds a label and an
 * indent, and the format variant adds an array of string-keyed formatters.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;

public record WebViewSummaryColumn : Common.WebViewColumn
{
   [JsonProperty("label")]
   public string? Label { get; set; }

   /// <summary>
   /// ushort, so a JSON indent must fall between 0 and 65535 or conversion fails.
   /// </summary>
   [JsonProperty("indent")]
   public ushort Indent { get; set; }
}

public record WebViewSummaryFormatColumn : WebViewSummaryColumn
{
   public WebViewSummaryFormatColumn()
   {
      // Starts as an empty array, so Formatters is not null when "formattersMap" is missing; under
      // NullValueHandling.Ignore a JSON null also leaves this empty array in place.
      Formatters = System.Array.Empty<KeyValuePair<string, Common.WebViewFormatter>>();
   }

   [JsonProperty("formattersMap", NullValueHandling = NullValueHandling.Ignore)]
   public KeyValuePair<string, Common.WebViewFormatter>[] Formatters { get; set; }
}
