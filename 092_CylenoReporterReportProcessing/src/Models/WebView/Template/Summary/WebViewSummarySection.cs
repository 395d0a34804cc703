/*
 * One summary group: a title, a dataset, a numeric section id and a group type. Its rows, sorting
 * and filters are held as raw JSON arrays with untyped items.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;

public class WebViewSummarySection
{
   /// <summary>
   /// Title is read from the JSON key "group".
   /// </summary>
   [JsonProperty("group")]
   public string? Title { get; set; }

   [JsonProperty("dataset")]
   public string? DataSet { get; set; }
   
   [JsonProperty("sectionId")]
   public int SectionId { get; set; }

   [JsonProperty("type")]
   public SummaryGroupType GroupType { get; set; }

   /// <summary>
   /// Read from the JSON key "rows"; the items stay as JTokens until something converts them.
   /// </summary>
   [JsonProperty("rows")]
   public JArray? Columns { get; set; }

   [JsonProperty("sorting")]
   public JArray? Sorting { get; set; }

   [JsonProperty("filters")]
   public JArray? Filters { get; set; }
}
