using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Both Parameters and Session are required. ForceUpdate defaults to false, leaving the cache
    /// refresh off unless the caller requests it.
    /// </summary>
    public class WebViewDataCollectionRequest
    {
        /// <summary>
        /// A collection of report parameter structures
        /// </summary>
        [Required(ErrorMessage = "Failed to start report data collection. \"Parameters\" is required.")]
        public ParameterValueInfo[] Parameters { get; set; }

        /// <summary>
        /// Information about session which should be processed
        /// </summary>
        [Required(ErrorMessage = "Failed to start report data collection. \"Session\" is required.")]
        public WebViewSessionInfo Session { get; set; }

        /// <summary>
        /// Force datasets update by refreshing cache store
        /// </summary>
        public bool ForceUpdate { get; set; }
    }
}
