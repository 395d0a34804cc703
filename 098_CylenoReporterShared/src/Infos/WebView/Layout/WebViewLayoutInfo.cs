/*
 * Aggregates a report template's web view layout: chart and virtual chart layouts, table and
 * overview table layouts, page parameters, report builder layout, and global filters kept as raw
 * JSON.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewLayoutInfo
    {
        public Guid ReportTemplateId { get; set; }

        public WebViewChartLayoutInfo Charts { get; set; }

        public WebViewChartLayoutInfo VirtualCharts { get; set; }

        public WebViewTableLayoutInfo[] Tables { get; set; }

        public WebViewTableLayoutInfo[] OverviewTables { get; set; }

        /// <summary>
        /// Required validation fails only when PageParameters is null. Every other member may be
        /// omitted.
        /// </summary>
        [Required(ErrorMessage = "Page parameter is required")]
        public WebViewPageParametersInfo PageParameters { get; set; }

        public WebViewReportBuilderLayoutInfo ReportBuilder { get; set; }

        public JObject GlobalFilters { get; set; }
    }
}
