/*
 * Identifies an item to build by report id, parent folder id, name and item type. JsonRequired
 * makes deserialization throw if any of these keys is missing or null.
 */
using Newtonsoft.Json;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template;

public class WebViewBuilderSection
{
   [JsonRequired]
   [JsonProperty("reportId")]
   public int ReportId { get; set; }

   [JsonRequired]
   [JsonProperty("parentFolderId")]
   public int FolderId { get; set; }

   [JsonRequired]
   [JsonProperty("name")]
   public string Name { get; set; }

   [JsonRequired]
   [JsonProperty("itemType")]
   public string Type { get; set; }
}
