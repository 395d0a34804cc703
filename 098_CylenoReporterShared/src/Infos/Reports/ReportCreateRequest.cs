/*
 * Input for creating a report, checked by data annotation validation. Name is required and at most
 * 150 characters; Description is optional, since StringLength passes null, and holds up to 1024.
 * WebViewLayout and Parameters carry no attributes and may be null.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using WebView.Layout;
    using System.ComponentModel.DataAnnotations;

    public class ReportCreateRequest
    {
        [Required(ErrorMessage = "Parameter \"Name\" is invalid")]
        [StringLength(150, ErrorMessage = "Parameter \"Name\" must be less than {1} characters")]
        public string Name { get; set; }

        [StringLength(1024, ErrorMessage = "Parameter \"Description\" must be less than {1} characters")]
        public string Description { get; set; }

        [Required(ErrorMessage = "Parameter \"ReportTemplateId\" is invalid")]
        public int ReportTemplateId { get; set; }

        [Required(ErrorMessage = "Parameter \"FolderId\" is invalid")]
        public int FolderId { get; set; }

        public WebViewLayoutInfo WebViewLayout { get; set; }

        public ReportParameterValue[] Parameters { get; set; }
    }
}
