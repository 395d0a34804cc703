/*
 * Root of a summary template: the "items" array fills the summary groups and stays null when
 * absent.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;

public class WebViewSummary
{
   [JsonProperty("items")]
   public WebViewSummarySection[]? WebViewSummaryGroups { get; set; } = null;
}
