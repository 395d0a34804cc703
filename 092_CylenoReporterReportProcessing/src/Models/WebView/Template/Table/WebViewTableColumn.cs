/*
 * Table column record that adds display settings to the shared WebViewColumn. It carries a label,
 * an optional width, an alignment, grouping and hidden flags, an extra invariant-culture column
 * flag and a raw color map.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Table
{
   public record WebViewTableColumn : Common.WebViewColumn
   {
      [JsonProperty("label")]
      public string? Label { get; set; }

      /// <summary>
      /// Nullable, so a column without "width" stays null rather than 0.
      /// </summary>
      [JsonProperty("width")]
      public float? Width { get; set; }

      /// <summary>
      /// With DefaultValueHandling.Populate, a missing "align" key sets Align to the DefaultValue,
      /// TableColumnAlign.Left, rather than the enum's zero value; an explicit value in JSON still
      /// wins.
      /// </summary>
      [System.ComponentModel.DefaultValue(TableColumnAlign.Left)]
      [JsonProperty("align", DefaultValueHandling = DefaultValueHandling.Populate)]
      public TableColumnAlign Align { get; set; }

      [JsonProperty("groupable")]
      public bool CanGroup { get; set; }

      [JsonProperty("hidden")]
      public bool Hidden { get; set; }

      [JsonProperty("extraInvariantColumn")]
      public bool ExtraInvariantCultureColumn { get; set; }

      [JsonProperty("colorsRefs")]
      public JObject? ColorMapping { get; set; }
   }
}
