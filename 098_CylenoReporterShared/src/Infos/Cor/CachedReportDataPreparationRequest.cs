/*
 * Request to prepare cached report data; Required fails with the given message when Parameters or
 * Session is null, but an empty Parameters array still passes.
 */
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.WebView;

namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class CachedReportDataPreparationRequest
    {
        [Required(ErrorMessage = "Failed to prepare report data. The \"Parameters\" field is required.")]
        public ParameterValueInfo[] Parameters { get; set; }

        [Required(ErrorMessage = "Failed to prepare report data. The \"Session\" is required.")]
        public WebViewSessionInfo Session { get; set; }
    }
}
