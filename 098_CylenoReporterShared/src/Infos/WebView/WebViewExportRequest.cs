using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Layout, Session and Export are required. ReportId, ReportName and ReportDescription are
    /// optional, and ResourceId carries no required check.
    /// </summary>
    public class WebViewExportRequest
    {
        public int? ReportId { get; set; }

        public string ReportName { get; set; }

        public string ReportDescription { get; set; }

        /// <summary>
        /// Unique report data identifier
        /// </summary>
        public Guid ResourceId { get; set; }

        /// <summary>
        /// Report web view layout configuration (tables, charts, summary and widgets positions and sizing, etc.)
        /// </summary>
        [Required(ErrorMessage = "Failed to perform the operation. Cannot find the web view session layout configuration.")]
        public WebViewLayoutInfo Layout { get; set; }

        /// <summary>
        /// Information about session which should be processed
        /// </summary>
        [Required(ErrorMessage = "Failed to perform the operation. Cannot find the web view session.")]
        public WebViewSessionInfo Session { get; set; }

        /// <summary>
        /// Information about export type and target file
        /// </summary>
        [Required(ErrorMessage = "Failed to perform the operation. Cannot find the web view session export configuration.")]
        public WebViewExportInfo Export { get; set; }
    }
}
