/*
 * Table section template: a label, a dataset and a section id, typed column definitions, and
 * default grouping, sorting and filters left as raw JSON arrays.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Table;

public class WebViewTable
{
   [JsonProperty("label")]
   public string? Label { get; set; }

   [JsonProperty("dataSet")]
   public string? DataSet { get; set; }

   [JsonProperty("sectionId")]
   public int SectionId { get; set; }

   [JsonProperty("defaultGrouping")]
   public JArray? DefaultGrouping { get; set; }

   [JsonProperty("defaultSorting")]
   public JArray? DefaultSorting { get; set; }

   /// <summary>
   /// The JSON key is "filters", not "defaultFilters", even though the property is named like its
   /// two sibling defaults.
   /// </summary>
   [JsonProperty("filters")]
   public JArray? DefaultFilters { get; set; }

   [JsonProperty("columns")]
   public WebViewTableColumn[]? Columns { get; set; }
}
