/*
 * Input for updating a report; no member is Required, so any may be omitted. StringLength caps
 * Name at 150 and Description at 1024 but passes null.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using WebView.Layout;
    using System.ComponentModel.DataAnnotations;

    public class ReportUpdateRequest
    {
        [StringLength(150, ErrorMessage = "Parameter \"Name\" must be shorter than {1} characters")]
        public string Name { get; set; }

        [StringLength(1024, ErrorMessage = "Parameter \"Description\" must be shorter than {1} characters")]
        public string Description { get; set; }

        public WebViewLayoutInfo WebViewLayout { get; set; }

        public ReportParameterValue[] ReportParameters { get; set; }
    }
}
