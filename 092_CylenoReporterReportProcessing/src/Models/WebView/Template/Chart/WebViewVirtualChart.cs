using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;

/// <summary>
///  Chart does not have directives argument for section. It uses only Sort and Filtering from Dataset.
///  Chart always rendered for each section it contains one chart per section. Count of charts might be zero.
/// </summary>
public class WebViewVirtualChart
{
    /// <summary>
    /// Gets or sets the name of a Dataset that defines layout to be
    /// applied to the output.
    /// </summary>
    [JsonProperty("dataset")]
    public string DataSet { get; set; }

    /// <summary>
    /// Get or sets section id the chart belongs to.
    /// Defines the place within report layout where the chart table section is to be placed.
    /// </summary>
    [JsonProperty("sectionId")]
    public int SectionId { get; set; }

    /// <summary>
    /// Gets or sets the list if all columns that will be used to build report layout.
    /// </summary>
    [JsonProperty("virtualChartSectionField")]
    public WebViewChartColumn VirtualChartSectionField { get; set; }

    /// <summary>
    /// Gets or sets column name with value to show as virtual chart name. Will be used as table &lt;th&gt; caption.
    /// </summary>
    [JsonProperty("virtualChartNameField")]
    public WebViewChartColumn VirtualChartNameField { get; set; }

    /// <summary>
    /// Gets or sets the virtual chart template. Template is the definition of report chart content. It will be copied and updated for each section that will be rendered as chart.<br/>
    /// Template might contain property "chartContainerExtraAttributes" that can contain string with attributes to be put into the container. 
    /// </summary>
    [JsonProperty("virtualChartTemplate")]
    public JObject VirtualChartTemplate { get; set; }
}
