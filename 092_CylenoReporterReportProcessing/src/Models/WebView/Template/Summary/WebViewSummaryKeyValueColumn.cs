/*
 * Describes a summary row built from separate label, value, indent and format columns, plus an
 * indent behaviour and extra detail columns.
 */
using System;
using Newtonsoft.Json;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;

public class WebViewSummaryKeyValueColumn
{
   [JsonProperty("labelField")]
   public WebViewSummaryColumn? LabelColumn { get; set; }

   [JsonProperty("valueField")]
   public WebViewSummaryColumn? ValueColumn { get; set; }

   [JsonProperty("indentField")]
   public WebViewSummaryColumn? IndentColumn { get; set; }

   [JsonProperty("formatField")]
   public WebViewSummaryFormatColumn? FormatColumn { get; set; }

   [JsonProperty("indentBehaviour")]
   public WebViewIndentBehaviour IndentBehaviour { get; set; }

   /// <summary>
   /// Defaults to an empty array. With NullValueHandling.Ignore, a JSON null or a missing
   /// "detailsItems" keeps that default, but code that assigns null can still clear it.
   /// </summary>
   [JsonProperty("detailsItems", NullValueHandling = NullValueHandling.Ignore)]
   public WebViewSummaryColumn[]? AdditionalColumns { get; set; } = Array.Empty<WebViewSummaryColumn>();
}
