/*
 * Request naming a report by template id, optional report id and a required name.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public class WebViewCountRequest
    {
        public int? ReportId { get; set; }

        public int TemplateId { get; set; }

        [Required]
        public string ReportName { get; set; }
    }
}
