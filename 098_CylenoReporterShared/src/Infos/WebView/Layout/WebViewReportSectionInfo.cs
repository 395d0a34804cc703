/*
 * Identifies a report section by a required string id and a section type.
 */
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewReportSectionInfo
    {
        /// <summary>
        /// By default, Required rejects null, empty and whitespace-only ids.
        /// </summary>
        [Required(ErrorMessage = "SectionId is required")]
        public string SectionId { get; set; }

        public WebViewSectionType SectionType { get; set; }
    }
}
